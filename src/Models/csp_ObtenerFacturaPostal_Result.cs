/*
 * A flat row keyed by a nullable long pieza. It combines numExpediente, the acuerdo and oficio
 * dates, NumOficio and numSepomex as ints, and the autoridad and DomicilioAutoridad text.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ObtenerFacturaPostal_Result
    {
        public Nullable<long> pieza { get; set; }
        public string numExpediente { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public int NumOficio { get; set; }
        public System.DateTime FechaOficio { get; set; }
        public string autoridad { get; set; }
        public int numSepomex { get; set; }
        public string Actuario { get; set; }
        public string DomicilioAutoridad { get; set; }
    }
}
