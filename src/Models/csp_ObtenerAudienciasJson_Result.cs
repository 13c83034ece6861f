/*
 * A flat row of lower-case members. allDay is held as a string rather than a bool, and start and
 * end are nullable, so either may be absent.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ObtenerAudienciasJson_Result
    {
        public string title { get; set; }
        public string descr2 { get; set; }
        public Nullable<System.DateTime> start { get; set; }
        public Nullable<System.DateTime> end { get; set; }
        public string color { get; set; }
        public string allDay { get; set; }
        public string tipo { get; set; }
    }
}
