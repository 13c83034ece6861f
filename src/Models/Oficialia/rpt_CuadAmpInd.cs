/*
 * Report row shaped like rpt_CuadAmpDir but without TOCAS, idPrimera, sentence date or ponent
 * fields; it carries a Magistrado string instead.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAmpInd
    {
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public int idPromocion { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Magistrado { get; set; }
        public string Parte { get; set; }
        public string NumJuicioAmparo { get; set; }
        /// <summary>
        /// idCuaderno and FechaInicio are nullable and may be null.
        /// </summary>
        public Nullable<int> idCuaderno { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaInicio { get; set; }
        public string Asunto { get; set; }
    }
}
