/*
 * Holds one record of seventeen settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class tb_Cedula_Profesional
    {
        public int id { get; set; }

        public string Nombre { get; set; }

        public string ApPaterno { get; set; }

        public string ApMaterno { get; set; }

        public string Direccion { get; set; }

        public string Telefono { get; set; }

        public string CorreoE { get; set; }

        public string CorreoE_Alt { get; set; }

        public string CedulaProfesional { get; set; }

        public string Ruta_Ine_F { get; set; }

        public string Ruta_Ine_T { get; set; }

        public string CURP { get; set; }

        public string Cedula_F { get; set; }

        public string Cedulo_T { get; set; }

        /// <summary>
        /// Fecha_Registro is non-nullable, so it reads DateTime.MinValue when unset, while
        /// Fecha_Validación stays null until set.
        /// </summary>
        public System.DateTime Fecha_Registro { get; set; }

        public Nullable<System.DateTime> Fecha_Validación { get; set; }

        /// <summary>
        /// Nullable, so a missing status must be handled apart from any numeric value.
        /// </summary>
        public Nullable<int> Estatus { get; set; }
    }
}
