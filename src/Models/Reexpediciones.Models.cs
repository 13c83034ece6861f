namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Tipo_Documento
    {
        /// <summary>
        /// id is long while DocumentoJson.idTipoDoc is int, so matching them needs a conversion.
        /// </summary>
        public long id { get; set; }
        public string Nombre { get; set; }
        public string Descrpcion { get; set; }
        public bool Activo { get; set; }
    }
}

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
        /// <summary>
        /// idParte is required, while the actor, authority and third-party ids are nullable, so any
        /// of those references may be absent.
        /// </summary>
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Only the creation date and creating user are non-nullable. The modification and deletion
        /// pairs may be empty.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        /// <summary>
        /// Because these navigation properties are virtual, Entity Framework can substitute a
        /// lazy-loading proxy. The first read of each may then run a query, which fails once the
        /// context is disposed.
        /// </summary>
        public virtual Actor Actor { get; set; }
        public virtual Autoridad Autoridad { get; set; }
        public virtual Parte Parte { get; set; }
        public virtual TerceroPerjudicado TerceroPerjudicado { get; set; }
        public virtual Segunda_Instancia Segunda_Instancia { get; set; }
    }
}

namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Ubicacion
    {
        public Ubicacion()
        {
            // Starting with an empty set lets a new instance take related rows before it is saved,
            // without a null check.
            this.ExpedienteUbicacion = new HashSet<ExpedienteUbicacion>();
        }
    
        public int id { get; set; }
        public string Lugar { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual ICollection<ExpedienteUbicacion> ExpedienteUbicacion { get; set; }
    }
}

namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuario
    {
        public int id { get; set; }
        public string Usuario1 { get; set; }
        public string Contrasena { get; set; }
        public bool Activo { get; set; }
    }
}

namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuarios
    {
        public Usuarios()
        {
            // Every navigation collection starts empty, so a new user can be given related rows
            // without null checks. Rol_seguridad is a single reference and stays null until set.
            this.Re_us_proy = new HashSet<Re_us_proy>();
            this.Recurso_Amparo = new HashSet<Recurso_Amparo>();
            this.Est_Expedientes_Resueltos = new HashSet<Est_Expedientes_Resueltos>();
            this.Est_Amparo = new HashSet<Est_Amparo>();
            this.Est_Concepto = new HashSet<Est_Concepto>();
            this.Est_Expedientes_Radicados = new HashSet<Est_Expedientes_Radicados>();
            this.Est_Recurso = new HashSet<Est_Recurso>();
            this.Segunda_Instancia = new HashSet<Segunda_Instancia>();
            this.Primera_Instancia = new HashSet<Primera_Instancia>();
            this.Certificados = new HashSet<Certificados>();
        }
    
        /// <summary>
        /// id here is long while Usuario.id is int, so the two are not interchangeable keys.
        /// </summary>
        public long id { get; set; }
        public string Usuario { get; set; }
        public string Contrasena { get; set; }
        public string Nombre { get; set; }
        public long idArea { get; set; }
        public bool Activo { get; set; }
        public System.DateTime Fecha_Creacion { get; set; }
        public Nullable<System.DateTime> Fecha_Modif { get; set; }
        public Nullable<System.DateTime> Fecha_Elim { get; set; }
        public Nullable<long> idRol { get; set; }
    
        public virtual ICollection<Re_us_proy> Re_us_proy { get; set; }
        public virtual Rol_seguridad Rol_seguridad { get; set; }
        public virtual ICollection<Recurso_Amparo> Recurso_Amparo { get; set; }
        public virtual ICollection<Est_Expedientes_Resueltos> Est_Expedientes_Resueltos { get; set; }
        public virtual ICollection<Est_Amparo> Est_Amparo { get; set; }
        public virtual ICollection<Est_Concepto> Est_Concepto { get; set; }
        public virtual ICollection<Est_Expedientes_Radicados> Est_Expedientes_Radicados { get; set; }
        public virtual ICollection<Est_Recurso> Est_Recurso { get; set; }
        public virtual ICollection<Segunda_Instancia> Segunda_Instancia { get; set; }
        public virtual ICollection<Primera_Instancia> Primera_Instancia { get; set; }
        public virtual ICollection<Certificados> Certificados { get; set; }
    }
}

namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuarios_Proveedores
    {
        public int id { get; set; }
        public string usuario { get; set; }
        public string contrasena { get; set; }
    }
}

namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class vw_Estadisticas_Mes
    {
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Sala_Abreviado { get; set; }
        /// <summary>
        /// Month and year are separate ints, so filtering a period means comparing both.
        /// </summary>
        public int Mes { get; set; }
        public int Anio { get; set; }
        public long Sumarios { get; set; }
        public long Ordinario { get; set; }
        public int Nulidad { get; set; }
        public int Validez { get; set; }
        public int Sobreseimiento { get; set; }
        public int Otro { get; set; }
        public int Rec_Confirma { get; set; }
        public int Rec_Modifica { get; set; }
        public int Rec_revoca { get; set; }
        public int Queja_Confirma { get; set; }
        public int Queja_Modifica { get; set; }
        public int Queja_Revoca { get; set; }
        public int Dir_Concedidos { get; set; }
        public int Dir_Negados { get; set; }
        public int Ind_Concedidos { get; set; }
        public int Ind_Negados { get; set; }
        public int Cump_Amparo { get; set; }
        public int Acuerdos { get; set; }
        public int Diligencias { get; set; }
        public int Audiencias { get; set; }
        public int Juicios { get; set; }
        public int Tocas { get; set; }
        /// <summary>
        /// Concluidos_otras, Ind_Sobreseido and Dir_Sobreseido are nullable, unlike the other
        /// counts, so totals over them must handle null explicitly. Sumarios, Ordinario, Ejecucion
        /// and Instruccion are long, so sums mixing them with the int counts come out long.
        /// </summary>
        public Nullable<int> Concluidos_otras { get; set; }
        public long Ejecucion { get; set; }
        public long Instruccion { get; set; }
        public int Inc_nulidad { get; set; }
        public int Inc_validez { get; set; }
        public int Inc_Otro { get; set; }
        public Nullable<int> Ind_Sobreseido { get; set; }
        public Nullable<int> Dir_Sobreseido { get; set; }
    }
}
