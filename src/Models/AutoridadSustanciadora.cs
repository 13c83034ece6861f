/*
 * A data record for an authority attached to one expediente through idExpediente. It carries an
 * Activo flag, creation, modification and deletion dates with matching user ids, and navigation
 * collections for the authority's addresses and notifications.
 */
using System;
using System.Collections.Generic;

namespace Reexpediciones.Models
{
    public class AutoridadSustanciadora
    {
        public AutoridadSustanciadora()
        {
            // Both collections start as empty HashSets, so a newly constructed authority can have
            // addresses or notifications added right away instead of hitting a null collection.
            this.AutoridadSubstanciadoraDomicilio = new HashSet<AutoridadSubstanciadoraDomicilio>();
            this.Notificacion = new HashSet<Notificacion>();
        }
    
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        /// <summary>
        /// The virtual navigation properties let Entity Framework override them in a proxy for lazy
        /// loading.
        /// </summary>
        public virtual Expediente Expediente { get; set; }
        public virtual ICollection<AutoridadSubstanciadoraDomicilio> AutoridadSubstanciadoraDomicilio { get; set; }
        public virtual ICollection<Notificacion> Notificacion { get; set; }
    }
}
