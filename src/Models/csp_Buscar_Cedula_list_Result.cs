/*
 * Result row of personal, contact and identification data, plus document paths as strings,
 * Fecha_Registro and an optional validation date and Estatus.
 */
namespace Reexpediciones.Models
{
    using System;
    
    
    public partial class csp_Buscar_Cedula_list_Result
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

        public System.DateTime Fecha_Registro { get; set; }

        /// <summary>
        /// The identifier contains an accented letter, which C# allows, and references must spell
        /// it exactly so.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Validación { get; set; }

        /// <summary>
        /// Estatus is nullable, so null is distinct from any status code.
        /// </summary>
        public Nullable<int> Estatus { get; set; }
    }
}
