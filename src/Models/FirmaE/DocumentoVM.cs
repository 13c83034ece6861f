/*
 * Carries one document row. numExpediente, Actores, Autoridades, TipoDocumento, Actuario and Sala
 * are text, FechaDocumento and FechaAlta are required dates, and Num, idDocumento, totalDocumento
 * and idTipoDocumento are ints.
 */
using System;
using System.Web;

namespace Reexpediciones.Models.FirmaE
{
    public class DocumentoVM
    {
        public int Num { get; set; }
        public string numExpediente { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string TipoDocumento { get; set; }
        public string Actuario { get; set; }
        public DateTime FechaAlta { get; set; }
        public string Sala { get; set; }
        public int idDocumento { get; set; }
        public int totalDocumento { get; set; }
        public int idTipoDocumento { get; set; }
    }
}
