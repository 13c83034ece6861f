/*
 * Report row for one annex: number, type, date, count, remarks, stage name and idEtapaP, who
 * presented it, reception date and idAnexo.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Anexo
    {
        /// <summary>
        /// numero and Fecha are nullable, while FechaRecepcion is a non-nullable DateTime.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public string TipoAnexo { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public string Etapa { get; set; }
        public int idEtapaP { get; set; }
        public string Presento { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
        public int idAnexo { get; set; }
    }
}
