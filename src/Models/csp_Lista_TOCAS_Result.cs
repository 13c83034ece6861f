/*
 * A partial flat row pairing an expediente and a parte with a TOCA string and a non-nullable
 * fechaTOCA, with no logic.
 */
namespace Reexpediciones.Models
{
    public partial class csp_Lista_TOCAS_Result
    {
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public int idParte { get; set; }
        public string Parte { get; set; }
        public string TOCA { get; set; }
        public System.DateTime fechaTOCA { get; set; }
        public string NombreParte { get; set; }
    }
}
