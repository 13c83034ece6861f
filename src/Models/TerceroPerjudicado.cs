/*
 * Entity for a third party tied to one case file by idExpediente, with name parts or RazonSocial,
 * contact data and audit stamps. It also reaches the TOCAS, Promociones, LibroOficiosActuaria,
 * Notificacion and AbogadoExpediente rows linked to it.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TerceroPerjudicado
    {
        /// <summary>
        /// Starts every child collection as an empty HashSet, so code can add related rows to a new
        /// instance without a null check.
        /// </summary>
        public TerceroPerjudicado()
        {
            this.TOCAS = new HashSet<TOCAS>();
            this.Promociones = new HashSet<Promociones>();
            this.LibroOficiosActuaria = new HashSet<LibroOficiosActuaria>();
            this.Notificacion = new HashSet<Notificacion>();
            this.AbogadoExpediente = new HashSet<AbogadoExpediente>();
        }

        public int id { get; set; }

        public int idExpediente { get; set; }

        public string Nombre { get; set; }

        public string ApellidoPaterno { get; set; }

        public string ApellidoMaterno { get; set; }

        public string RazonSocial { get; set; }

        public int IdTipoPersona { get; set; }

        public string Domicilio { get; set; }

        public string Telefono { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<TOCAS> TOCAS { get; set; }
        public virtual ICollection<Promociones> Promociones { get; set; }
        public virtual ICollection<LibroOficiosActuaria> LibroOficiosActuaria { get; set; }
        /// <summary>
        /// Navigation for idExpediente. It is virtual like the collections, so Entity Framework can
        /// substitute a proxy that loads it on first access when lazy loading is on.
        /// </summary>
        public virtual Expediente Expediente { get; set; }
        public virtual ICollection<Notificacion> Notificacion { get; set; }
        public virtual ICollection<AbogadoExpediente> AbogadoExpediente { get; set; }
    }
}
