/*
 * A flat row with the fields of csp_ObtenerPromocion_Result minus numExpediente, Actor and
 * Autoridades. It adds RutaRemota, two nullable counters and three nullable dates.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_rpt_AcuseAnexos_Etapa_Result
    {
        public Nullable<long> numero { get; set; }
        public string TipoAnexo { get; set; }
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
        public string RutaRemota { get; set; }
        /// <summary>
        /// The counters are nullable, so null and zero are distinct values.
        /// </summary>
        public Nullable<int> contador_acuerdos { get; set; }
        public Nullable<int> contador_notificaciones { get; set; }
        public Nullable<System.DateTime> FechaAudiencia { get; set; }
        public Nullable<System.DateTime> FechaIngSentencia { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        /// <summary>
        /// FechaRecepcion is the only required date in this row.
        /// </summary>
        public System.DateTime FechaRecepcion { get; set; }
    }
}
