/*
 * Groups a sala id and name with a list of csp_MagistradoHabilitado_Result entries; usuarios is
 * null until a list is assigned.
 */
namespace Reexpediciones.Models.Sala
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalaMagistradoHabilitado
    {
        public int idSala { get; set; }
        public string Sala { get; set; }
        public List<csp_MagistradoHabilitado_Result> usuarios { get; set; }
    }
}
