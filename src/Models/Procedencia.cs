/*
 * Describes one catalog entry with a description, an active flag, timestamps and user ids for
 * creation, modification and deletion, and the Expediente records that point to it.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Procedencia
    {
        public Procedencia()
        {
            // The collection starts empty so Expediente records can be added right away.
            this.Expediente = new HashSet<Expediente>();
        }
    
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        /// <summary>
        /// Deletion date and user are nullable and tracked apart from Activo.
        /// </summary>
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual ICollection<Expediente> Expediente { get; set; }
    }
}
