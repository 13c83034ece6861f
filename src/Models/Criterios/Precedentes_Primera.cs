/*
 * Links a NumExpediente and an idTipoDoc to a criterion through idCriterio, and carries the file
 * as a Base64File.
 */
using System.Web;

namespace Reexpediciones.Models.Criterios
{
    public class Precedentes_Primera
    {
        public int id { get; set; }
        public int idCriterio { get; set; }

        public string NumExpediente { get; set; }
        public int idTipoDoc { get; set; }
        public Base64File archivo { get; set; }
    }
}
