/*
 * Wraps a list of csp_AcuerdoActor_Result rows, and the list stays null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace Reexpediciones.Models.Actuaria
{
    public class ActoresAcuerdo
    {
        public List<csp_AcuerdoActor_Result> lstActores { get; set; }
    }
}
