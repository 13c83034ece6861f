/*
 * Reduced case row with id, numExpediente, the sala id and name, and Actores and Autoridades as
 * plain strings.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_InformacionExpedienteProy_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int idSala { get; set; }
        public string Sala { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
    }
}
