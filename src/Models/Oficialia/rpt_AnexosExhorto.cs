/*
 * Report row for one annex of an exhorto, with a nullable number, a required date, count, copies,
 * remarks and annex name.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_AnexosExhorto
    {
        public Nullable<long> numero { get; set; }
        public System.DateTime FechaAnexo { get; set; }
        public int Cantidad { get; set; }
        public int Copias { get; set; }
        public string Observaciones { get; set; }
        public string Anexo { get; set; }
    }
}
