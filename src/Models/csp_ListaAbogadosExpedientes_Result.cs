/*
 * Result row linking an abogado to a case: the link id, idAbogado with its name and Usuario,
 * idExpediente with numExpediente, and Activo and FechaAlta.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_ListaAbogadosExpedientes_Result
    {
        public int id { get; set; }
        public int idAbogado { get; set; }
        public string Abogado { get; set; }
        public string Usuario { get; set; }
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
    }
}
