/*
 * A flat row of idUsuario and idSala, both long, with the Sala and Usuario strings.
 */
namespace Reexpediciones.Models
{
    public class csp_MagistradoHabilitado_Result
    {
        public long idUsuario { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Usuario { get; set; }
    }
}
