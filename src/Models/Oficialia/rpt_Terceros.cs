/*
 * Report row for one third party of an expedient, with its person type.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Terceros
    {
        public int idExpediente { get; set; }
        public string Tercero { get; set; }
        public string TipoPersona { get; set; }
    }
}
