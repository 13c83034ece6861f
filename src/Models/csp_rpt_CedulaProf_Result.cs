/*
 * Holds one record of six strings and a nullable status, with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_rpt_CedulaProf_Result
    {
        public string Nombre { get; set; }
        public string ApPaterno { get; set; }
        public string ApMaterno { get; set; }
        public string CedulaProfesional { get; set; }
        public string CorreoE { get; set; }
        public string CorreoE_Alt { get; set; }
        /// <summary>
        /// Null when unset, so code comparing it with a number must handle the missing case.
        /// </summary>
        public Nullable<int> Estatus { get; set; }
    }
}
