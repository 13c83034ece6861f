/*
 * Holds one CuadernoIncidenteInterrup row under a Promociones, with the same fields as
 * CuadernoAcumulacion minus Solicitante.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class CuadernoIncidenteInterrup
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public string NumCuaderno { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// A plain bool that is false on a new instance, set independently of whether
        /// FechaEliminacion holds a value.
        /// </summary>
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
