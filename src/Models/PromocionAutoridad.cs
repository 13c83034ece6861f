/*
 * Links one Promociones record to one Autoridad record by their ids, with navigation properties to
 * both.
 */
namespace Reexpediciones.Models
{
    public partial class PromocionAutoridad
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public int idAutoridad { get; set; }
    
        public virtual Autoridad Autoridad { get; set; }
        public virtual Promociones Promociones { get; set; }
    }
}
