/*
 * A flat row holding an idExpediente, with Tercero and TipoPersona as text.
 */
namespace Reexpediciones.Models
{
    public class csp_rpt_AcuseTerceros_Result
    {
        public int idExpediente { get; set; }
        public string Tercero { get; set; }
        public string TipoPersona { get; set; }
    }
}
