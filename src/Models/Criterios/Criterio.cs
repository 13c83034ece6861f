/*
 * Holds one entry with an id and two text fields, Rubro and Contenido.
 */
using System.Web;

namespace Reexpediciones.Models.Criterios
{
    public class Criterio
    {
        public int id { get; set; }
        public string Rubro { get; set; }
        public string Contenido { get; set; }
    }
}
