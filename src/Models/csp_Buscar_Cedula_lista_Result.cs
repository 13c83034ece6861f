/*
 * Same fields as csp_Buscar_Cedula_list_Result, plus one extra validation date.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Cedula_lista_Result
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
        /// Fecha_Validación and Fecha_Validacion at the end are two separate properties that differ
        /// only by the accent. Setting one leaves the other unchanged, so readers must pick the
        /// right one.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Validación { get; set; }

        public Nullable<int> Estatus { get; set; }

        public Nullable<System.DateTime> Fecha_Validacion { get; set; }
    }
}
