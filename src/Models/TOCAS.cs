/*
 * A TOCA string carried under an idSegunda, naming a party and optionally an actor, authority or
 * tercero, with an active flag and audit fields whose modification and deletion parts are
 * nullable.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class TOCAS
    {
        public int id { get; set; }
        public long idSegunda { get; set; }
        public string TOCA { get; set; }
        public int idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        /// <summary>
        /// Declared virtual, so a derived proxy can override them to load the related Actor,
        /// Autoridad, Parte, TerceroPerjudicado and Segunda_Instancia on access.
        /// </summary>
        public virtual Actor Actor { get; set; }
        public virtual Autoridad Autoridad { get; set; }
        public virtual Parte Parte { get; set; }
        public virtual TerceroPerjudicado TerceroPerjudicado { get; set; }
        public virtual Segunda_Instancia Segunda_Instancia { get; set; }
    }
}
