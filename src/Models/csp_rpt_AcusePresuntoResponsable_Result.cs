/*
 * A flat row pairing an idExpediente with one Nombre, the same shape as
 * csp_rpt_AcuseAutoridadSustanciadora_Result.
 */
namespace Reexpediciones.Models
{
    public class csp_rpt_AcusePresuntoResponsable_Result
    {

        public int idExpediente { get; set; }
        public string Nombre { get; set; }

    }
}
