/*
 * Holds an integer id and two strings per record; the strings stay null until set.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_rpt_AcuseAutoridades_Result
    {
        public int idExpediente { get; set; }
        public string Dependencia { get; set; }
        public string Autoridad { get; set; }
    }
}
