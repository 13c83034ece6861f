/*
 * Holds one row for a Sala and a Mes and Anio pair. It carries counts from Inicio through Final,
 * TotalConcluidos and Tramite, the long idUsuario_Ins, and a fecha kept as text.
 */
using System;

namespace Reexpediciones.Models.Estadistica
{
    public class rtpTCA
    {
        public int id { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public int Inicio { get; set; }
        public int SinSentencia { get; set; }
        public int SentenciaProcesoNotif { get; set; }
        public int SentenciaAmpDirecto { get; set; }
        public int SentenciaSala { get; set; }
        public int Mes { get; set; }
        public int Anio { get; set; }
        public int Concluidos { get; set; }
        public int Final { get; set; }
        public long idUsuario_Ins { get; set; }
        public int TotalConcluidos { get; set; }
        public int Tramite { get; set; }
        public string fecha { get; set; }
        /// <summary>
        /// Amparo, Ejecucion and Archivo are the only nullable counts, so readers must handle null
        /// for them, while the other counts default to zero.
        /// </summary>
        public Nullable<int> Amparo { get; set; }
        public Nullable<int> Ejecucion { get; set; }
        public Nullable<int> Archivo { get; set; }
    }
}
