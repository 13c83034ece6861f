/*
 * A flat row of expediente details as text, with an optional FechaRadicacion, a required
 * Consecutivo and two nullable counts.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_rpt_AcuseExpediente_Result
    {
        public string numExpediente { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public int Consecutivo { get; set; }
        public string Area { get; set; }
        public string magistrado { get; set; }
        public string ActoImpugnado { get; set; }
        public string concepto { get; set; }
        public string TipoDemanda { get; set; }
        public string Procedencia { get; set; }
        public string Materia { get; set; }
        public string observaciones { get; set; }
        /// <summary>
        /// Copias and DocumentosOriginal are nullable ints, so a missing count reads as null rather
        /// than zero.
        /// </summary>
        public Nullable<int> Copias { get; set; }
        public Nullable<int> DocumentosOriginal { get; set; }
        public string TOCA { get; set; }
    }
}
