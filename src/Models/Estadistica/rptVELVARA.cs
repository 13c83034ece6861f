/*
 * Holds one row for a Sala and a mes and anio pair, with counts that include inicio, Radicados,
 * TocasResueltos, Final and Tramite, plus a text Periodo.
 */
namespace Reexpediciones.Models.Estadistica
{
    public class rptVELVARA
    {
        public int id { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public int mes { get; set; }
        public int anio { get; set; }
        public int inicio { get; set; }
        /// <summary>
        /// Every count here is a non-nullable int, so a missing value reads as zero rather than
        /// null, unlike three of the counts in rtpTCA.
        /// </summary>
        public int SinSentencia { get; set; }
        public int SentenciaEspEdo { get; set; }
        public int SentenciaDemAmp { get; set; }
        public int SentenciaAcuseSala { get; set; }
        public int SentenciaNotif { get; set; }
        public int TocasAcumulados { get; set; }
        public int Radicados { get; set; }
        public int TocasResueltos { get; set; }
        public int Final { get; set; }
        public int Tramite { get; set; }
        public string Periodo { get; set; }
        public int Total { get; set; }
        public int Ejecucion { get; set; }
        public int Archivo { get; set; }
    }
}
