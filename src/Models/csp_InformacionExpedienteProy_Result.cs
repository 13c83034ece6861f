namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_InformacionExpedienteProy_Result
    {
        public int idSala { get; set; }
    }
}
