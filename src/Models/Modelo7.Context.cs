namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;

    public partial class TerceroDomicilio
    {
        /// <summary>
        /// idTercero has no navigation property here, so the link to TerceroPerjudicado is by id
        /// only.
        /// </summary>
        public int id { get; set; }

        public int idTercero { get; set; }

        public string Domicilio { get; set; }

        public string CorreoE { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }

    public partial class TerceroPerjudicado
    {
        /// <summary>
        /// All five collections start empty so a new third party can be attached to appeals,
        /// filings and notices before saving.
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

        /// <summary>
        /// Int id into the person-type catalogue, which uses IdTipoPersona as its key. RazonSocial
        /// and the name fields are both kept, and which set is used depends on that type.
        /// </summary>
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
        /// Navigation for idExpediente, a required non-nullable key, so every third party belongs
        /// to one case file.
        /// </summary>
        public virtual Expediente Expediente { get; set; }
        public virtual ICollection<Notificacion> Notificacion { get; set; }
        public virtual ICollection<AbogadoExpediente> AbogadoExpediente { get; set; }
    }

    public partial class TesisJurisprudencia
    {
        public int id { get; set; }

        public Nullable<int> idCriterio { get; set; }

        public string Rubro { get; set; }

        public string Epoca { get; set; }

        public string Organo { get; set; }

        public int Registro { get; set; }

        public string Enlace { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        /// <summary>
        /// May be null, since idCriterio is nullable.
        /// </summary>
        public virtual Criterio Criterio { get; set; }
    }

    public partial class TipoAnexo
    {
        public TipoAnexo()
        {
            this.AnexoExhorto = new HashSet<AnexoExhorto>();
            this.Anexo = new HashSet<Anexo>();
        }

        /// <summary>
        /// The key here is "Id" where most catalogues use "id". Queries built on member names must
        /// use the exact case.
        /// </summary>
        public int Id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<AnexoExhorto> AnexoExhorto { get; set; }
        public virtual ICollection<Anexo> Anexo { get; set; }
    }

    public partial class TipoArchivo
    {
        public TipoArchivo()
        {
            this.DocumentosCriterios = new HashSet<DocumentosCriterios>();
        }

        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public virtual ICollection<DocumentosCriterios> DocumentosCriterios { get; set; }
    }

    public partial class TipoDemanda
    {
        public TipoDemanda()
        {
            this.Expediente = new HashSet<Expediente>();
        }

        /// <summary>
        /// idTipo is a separate column from the key id. Lookups by type code should use idTipo.
        /// </summary>
        public int id { get; set; }

        public int idTipo { get; set; }

        public string descripcion { get; set; }

        public virtual ICollection<Expediente> Expediente { get; set; }
    }

    public partial class TipoDocumentoCorrespondencia
    {
        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }

    public partial class TipoDocumentos
    {
        public int Id { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// A null Requerido leaves whether the document is mandatory undetermined, so callers must
        /// choose how to treat it.
        /// </summary>
        public Nullable<bool> Requerido { get; set; }
    }

    public partial class TipoNotificacion
    {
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

    public partial class TipoPersona
    {
        /// <summary>
        /// The key is named IdTipoPersona rather than id, matching
        /// TerceroPerjudicado.IdTipoPersona.
        /// </summary>
        public int IdTipoPersona { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
