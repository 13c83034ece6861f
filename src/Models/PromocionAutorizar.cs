/*
 * Records whether a Promociones record was authorized, by which user and when, with a reference to
 * that record.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class PromocionAutorizar
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public bool autorizado { get; set; }
        public int idUsuarioAutoriza { get; set; }
        public System.DateTime fechaAutriza { get; set; }
    
        public virtual Promociones Promociones { get; set; }
    }
}
