/*
 * A flat row of text fields for one expediente plus a required FechaAcuerdo. actor and autoridad
 * are single strings, and Parte and TipoParte are text rather than ids.
 */
namespace Reexpediciones.Models
{
    public class csp_ObtenerDatosComparecencia_Result
    {
        public string actor { get; set; }
        public string autoridad { get; set; }
        public string numExpediente { get; set; }
        public string Actuario { get; set; }
        public string Sala { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public string Parte { get; set; }
        public string TipoParte { get; set; }
    }
}
