/*
 * Result row for an agreement: numExpediente, Actores and Autoridades as text, a required
 * FechaAcuerdo, and the Sala name.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_AcuerdoCertificacion_Result
    {
        public string numExpediente { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public string Sala { get; set; }
    }
}
