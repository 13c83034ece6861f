/*
 * Report row naming one authority and its dependency for an expedient id.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Autoridad
    {
        public int idExpediente { get; set; }
        public string Dependencia { get; set; }
        public string Autoridad { get; set; }
    }
}
