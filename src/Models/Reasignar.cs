/*
 * Records moving an expedient from an origin mesa to a destination mesa and sala, keeping the
 * original expedient number and the creating user.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Reasignar
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public int idMesaOrigen { get; set; }
        public int idMesaDestino { get; set; }
        public int idSalaDestino { get; set; }
        public string NumExpedienteOriginal { get; set; }
        public int idUsuarioAlta { get; set; }
    }
}
