/*
 * Report row pairing an expedient id with a name.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_AutoridadSustanciadora
    {
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
    }
}
