/*
 * Flat row of a daily list with an expedient number and consecutive, sala and mesa as text plus an
 * optional numeric idSala, claim type, contested act, optional annex total, actors and authorities
 * each as one string, and a procedural stage.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class ListaDiaria
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        public Nullable<long> idSala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        /// <summary>
        /// Reception, send-to-sala and request dates are all nullable, so any of them may be
        /// missing.
        /// </summary>
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public string EtapaProcesal { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaSolicitud { get; set; }
    }
}
