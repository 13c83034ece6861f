/*
 * Holds one record of twelve settable values with no logic of its own. If a list of these is
 * handed to LocalReport as a data source, each report field is read through GetProperty by its
 * exact, case-sensitive name, so renaming a property breaks any field that names it.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_rptAcuseExpediente1_Result
    {
        public string numExpediente { get; set; }
        public System.DateTime FechaRadicacion { get; set; }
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
        /// Null when unset, unlike Consecutivo, which reads 0.
        /// </summary>
        public Nullable<int> Copias { get; set; }
    }
}
