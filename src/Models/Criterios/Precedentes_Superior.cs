/*
 * Has the same shape as Precedentes_Primera, except that the identifying text is TOCA instead of
 * NumExpediente.
 */
using System.Web;

namespace Reexpediciones.Models.Criterios
{
    public class Precedentes_Superior
    {
        public int id { get; set; }
        public int idCriterio { get; set; }

        public string TOCA { get; set; }
        public int idTipoDoc { get; set; }
        public Base64File archivo { get; set; }
    }
}
