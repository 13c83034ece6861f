/*
 * A flat row of an Evento string, an optional Fecha and a numExpediente.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ObtenerNotificaciones_Result
    {
        public string Evento { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string numExpediente { get; set; }
    }
}
