/*
 * A flat row with TipoAnexo, idAnexo and Cantidad for an expediente. It also carries Actor and
 * Autoridades text, Etapa and Parte with their ids, Consecutivo, Presento and two dates.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ObtenerPromocion_Result
    {
        public Nullable<long> numero { get; set; }
        public string TipoAnexo { get; set; }
        public string numExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridades { get; set; }
        /// <summary>
        /// Fecha is nullable while FechaRecepcion is required, so only FechaRecepcion always holds
        /// a value.
        /// </summary>
        public Nullable<System.DateTime> Fecha { get; set; }
        public int idAnexo { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public string Etapa { get; set; }
        public int idEtapaP { get; set; }
        public string Parte { get; set; }
        public int idParte { get; set; }
        public int Consecutivo { get; set; }
        public string Presento { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
    }
}
