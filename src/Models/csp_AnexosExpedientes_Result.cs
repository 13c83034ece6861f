/*
 * Four-field result row: Id, Cantidad, TipoA and Observaciones.
 */
namespace Reexpediciones.Models
{
    public partial class csp_AnexosExpedientes_Result
    {
        public int Id { get; set; }

        public int Cantidad { get; set; }

        public string TipoA { get; set; }

        public string Observaciones { get; set; }
    }
}
