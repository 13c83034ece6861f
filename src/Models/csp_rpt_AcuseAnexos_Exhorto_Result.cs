/*
 * Holds one record of settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_rpt_AcuseAnexos_Exhorto_Result
    {
        /// <summary>
        /// The only nullable number here; Cantidad and Copias read 0, not null, when unset.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public System.DateTime FechaAnexo { get; set; }
        public int Cantidad { get; set; }
        public int Copias { get; set; }
        public string Observaciones { get; set; }
        public string Anexo { get; set; }
    }
}
