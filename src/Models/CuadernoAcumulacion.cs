/*
 * Holds one CuadernoAcumulacion row as plain auto-properties with no behaviour. It links to a
 * Promociones through idPromocion and carries descriptive text, an Activo flag and creation,
 * modification and deletion stamps.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class CuadernoAcumulacion
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public string NumCuaderno { get; set; }
        public string Solicitante { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        /// <summary>
        /// Nullable, unlike FechaAlta, so null means no modification or deletion stamp has been
        /// recorded.
        /// </summary>
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Promociones Promociones { get; set; }
    }
}
