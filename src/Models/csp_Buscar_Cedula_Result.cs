/*
 * Holds one record as plain public auto-properties with no logic. Setters store any value
 * unchecked, and partial lets other declarations of the class add members.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Cedula_Result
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
        /// Non-nullable, so a Fecha_Registro left unset reads DateTime.MinValue, not null.
        /// </summary>
        public System.DateTime Fecha_Registro { get; set; }
        /// <summary>
        /// Nullable, so null is a state of its own here.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Validación { get; set; }
        public Nullable<int> Estatus { get; set; }
    }
}
