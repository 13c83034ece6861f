/*
 * Has the same shape as CuadernoAmparoDirecto, but links to a Promociones through idPromocion
 * instead of to an Expediente. Every member is an auto-property with no validation.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class CuadernoAmparoIndirecto
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public string NumJuicioAmparo { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a value that was never set reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime FechaInicio { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Promociones Promociones { get; set; }
    }
}
