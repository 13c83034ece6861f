/*
 * Declares an empty class with no properties or methods.
 */
using System.Web;

namespace Reexpediciones.Models.Actuaria
{
    public class Acuerdos
    {
    }
}
