/*
 * Flat report row joining an expedient (id and number) with its TOCAS text, idPrimera, promotion,
 * sala id and name, party and amparo case number, plus the ponent sala and magistrate and the
 * subject.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAmpDir
    {
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public string TOCAS { get; set; }
        public long idPrimera { get; set; }
        public Nullable<System.DateTime> FechaSentencia { get; set; }
        public int idPromocion { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Parte { get; set; }
        public string NumJuicioAmparo { get; set; }
        /// <summary>
        /// idCuaderno, FechaSentencia and FechaInicio are nullable and can come back as null.
        /// </summary>
        public Nullable<int> idCuaderno { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaInicio { get; set; }
        public string SalaPonente { get; set; }
        public string MagistradoPonente { get; set; }
        public string Asunto { get; set; }
    }
}
