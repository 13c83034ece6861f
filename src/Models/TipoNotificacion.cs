/*
 * Catalog entity for a notification type with Descripcion, Activo and audit stamps. It links to
 * the LibroSepomexActuaria, LibroOficiosActuaria and Notificacion rows that use it.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoNotificacion
    {
        /// <summary>
        /// All three collections start as empty HashSets, so code may count or add related rows on
        /// a freshly built instance without null checks.
        /// </summary>
        public TipoNotificacion()
        {
            this.LibroSepomexActuaria = new HashSet<LibroSepomexActuaria>();
            this.LibroOficiosActuaria = new HashSet<LibroOficiosActuaria>();
            this.Notificacion = new HashSet<Notificacion>();
        }

        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<LibroSepomexActuaria> LibroSepomexActuaria { get; set; }
        public virtual ICollection<LibroOficiosActuaria> LibroOficiosActuaria { get; set; }
        public virtual ICollection<Notificacion> Notificacion { get; set; }
    }
}
