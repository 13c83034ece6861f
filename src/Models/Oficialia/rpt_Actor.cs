namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Actor
    {
        /// <summary>
        /// Report row for one actor of an expedient, with its person type as text.
        /// </summary>
        public int idExpediente { get; set; }
        public string Actor { get; set; }
        public string TipoPersona { get; set; }
    }
}
