/*
 * Holds one record of an integer key, a date and seven strings, with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_rpt_AcuseCorrespondencia_Result
    {
        public int id { get; set; }
        /// <summary>
        /// Not nullable: an unset value reads DateTime.MinValue, never null.
        /// </summary>
        public System.DateTime fecha { get; set; }
        public string remitente { get; set; }
        public string Nombre { get; set; }
        public string destinatario { get; set; }
        public string concepto { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
        public string NumOficio { get; set; }
    }
}
