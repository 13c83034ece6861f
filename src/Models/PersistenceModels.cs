/*
 * Plain data classes with no logic beyond property storage. Each class holds scalar columns and
 * adds virtual reference and collection properties that point at related classes. Every class that
 * has collection properties fills them with empty HashSet instances in its constructor, so a new
 * object can take related items through Add without a null check. Most classes share one audit
 * layout: an Activo flag, a required FechaAlta and creating-user id, and nullable modification and
 * deletion dates and user ids. The classes are partial, so other declarations of the same class
 * can add members.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class DelegadoExpediente
    {
        /// <summary>
        /// Ties a delegado to an expediente. Nothing in the class keeps idDelegado and idExpediente
        /// in step with the Delegado and Expediente properties below; whoever fills the object must
        /// set both.
        /// </summary>
        public int id { get; set; }
        public int idDelegado { get; set; }
        public int idExpediente { get; set; }
        /// <summary>
        /// idAutoridad has no matching navigation property in this class, so it can only be
        /// resolved by a separate lookup.
        /// </summary>
        public int idAutoridad { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// A non-nullable DateTime left unset holds DateTime.MinValue (year 1), not null, so an
        /// unset FechaAlta cannot be told apart by a null check.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }
        /// <summary>
        /// This class uses the short names FechaModif, FechaBaja, idUsuarioModif and idUsuarioBaja,
        /// where the other classes here use FechaModificacion, FechaEliminacion and the matching
        /// user ids. Code that copies fields between classes must map them by hand.
        /// </summary>
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        /// <summary>
        /// An int left unset is 0, so IdUsuarioAlta reads 0 rather than failing when no user was
        /// assigned.
        /// </summary>
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
    
        /// <summary>
        /// Declared virtual, so a derived class, such as a proxy that loads related data on demand,
        /// can override the getter.
        /// </summary>
        public virtual Expediente Expediente { get; set; }
        public virtual Delegado Delegado { get; set; }
    }
    public partial class DocumentoAcuerdo
    {
        /// <summary>
        /// Links a stored path to an acuerdo through idAcuerdo and the Acuerdo property.
        /// </summary>
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        /// <summary>
        /// Strings default to null, so RutaRemota is null until set; the class does not check its
        /// format.
        /// </summary>
        public string RutaRemota { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        /// <summary>
        /// RutaAnterior sits beside RutaRemota, so an object can hold two paths at once; it is also
        /// null unless set.
        /// </summary>
        public string RutaAnterior { get; set; }
    
        public virtual Acuerdo Acuerdo { get; set; }
    }
    public partial class DocumentoNotificacion
    {
        /// <summary>
        /// Same layout as DocumentoAcuerdo, but it hangs off a Notificacion through idNotificacion
        /// instead of an acuerdo.
        /// </summary>
        public int id { get; set; }
        public int idNotificacion { get; set; }
        public string RutaRemota { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public string RutaAnterior { get; set; }
    
        public virtual Notificacion Notificacion { get; set; }
    }
    public partial class EstadoProcesal
    {
        public EstadoProcesal()
        {
            // Starting with an empty set means Bit_ExpedienteEdoProcesal.Add works on a new
            // object. The setter is public, though, so a caller can still replace the set with
            // null.
            this.Bit_ExpedienteEdoProcesal = new HashSet<Bit_ExpedienteEdoProcesal>();
        }
    
        /// <summary>
        /// Catalog entry: id and Descripcion, plus the shared audit fields.
        /// </summary>
        public int id { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual ICollection<Bit_ExpedienteEdoProcesal> Bit_ExpedienteEdoProcesal { get; set; }
    }
    public partial class Est_DetalleTramite
    {
        public int id { get; set; }
        /// <summary>
        /// idSala is a long here, while Expediente.idSala is an int. An int value widens to long
        /// implicitly, but going back needs an explicit cast, which truncates values above
        /// int.MaxValue in an unchecked context.
        /// </summary>
        public long idSala { get; set; }
        /// <summary>
        /// mes and anio are plain ints with no range check, so a value such as mes = 13 or anio = 0
        /// is stored as given.
        /// </summary>
        public int mes { get; set; }
        public int anio { get; set; }
        /// <summary>
        /// inicio through Final are per-period counters held as separate ints. The class does not
        /// compute Final from the others, so any totals must be kept consistent by the code that
        /// fills them.
        /// </summary>
        public int inicio { get; set; }
        public int SinSentencia { get; set; }
        public int SentenciaEspEdo { get; set; }
        public int SentenciaDemAmp { get; set; }
        public int SentenciaAcuseSala { get; set; }
        public int SentenciaNotif { get; set; }
        public int TocasAcumulados { get; set; }
        /// <summary>
        /// Archivo and Ejecucion are nullable, unlike the other counters, so null (no value) stays
        /// distinct from a count of 0.
        /// </summary>
        public Nullable<int> Archivo { get; set; }
        public Nullable<int> Ejecucion { get; set; }
        public int Radicados { get; set; }
        public int TocasResueltos { get; set; }
        public int Final { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        /// <summary>
        /// The class holds only idSala; the Areas reference has no id property of its own in this
        /// class.
        /// </summary>
        public virtual Areas Areas { get; set; }
    }
    public partial class Est_TCA
    {
        public int id { get; set; }
        /// <summary>
        /// Counterpart of Est_DetalleTramite with its own counter set. It uses Mes and Anio in
        /// Pascal case and has no Activo flag and no deletion fields.
        /// </summary>
        public long idSala { get; set; }
        public int Inicio { get; set; }
        public int SinSentencia { get; set; }
        public int SentenciaProcesoNotif { get; set; }
        public int SentenciaAmpDirecto { get; set; }
        public int SentenciaSala { get; set; }
        /// <summary>
        /// Amparo, Ejecucion and Archivo are nullable, so a missing figure reads null rather than
        /// 0.
        /// </summary>
        public Nullable<int> Amparo { get; set; }
        public Nullable<int> Ejecucion { get; set; }
        public Nullable<int> Archivo { get; set; }
        public int Mes { get; set; }
        public int Anio { get; set; }
        public int Concluidos { get; set; }
        public int Final { get; set; }
        /// <summary>
        /// Audit here uses long user ids and the names idUsuario_Ins, fecha_ins, idUsuario_Mod and
        /// fecha_Modif, unlike the int Id/Fecha pattern of the other classes.
        /// </summary>
        public long idUsuario_Ins { get; set; }
        public System.DateTime fecha_ins { get; set; }
        public Nullable<long> idUsuario_Mod { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    
        public virtual Areas Areas { get; set; }
    }
    public partial class Expediente
    {
        /// <summary>
        /// Fills all sixteen collection properties with empty HashSets, so code can add related
        /// items to a new Expediente directly. A collection added later also needs its own line
        /// here, or it starts out null.
        /// </summary>
        public Expediente()
        {
            this.BitacoraMesa = new HashSet<BitacoraMesa>();
            this.CuadernoAmparoDirecto = new HashSet<CuadernoAmparoDirecto>();
            this.CuadernoAntecedente = new HashSet<CuadernoAntecedente>();
            this.ExpedienteAnexo = new HashSet<ExpedienteAnexo>();
            this.ExpedienteUbicacion = new HashSet<ExpedienteUbicacion>();
            this.ObservacionesExpediente = new HashSet<ObservacionesExpediente>();
            this.Promociones = new HashSet<Promociones>();
            this.Reasignar = new HashSet<Reasignar>();
            this.TerceroPerjudicado = new HashSet<TerceroPerjudicado>();
            this.AutoridadSustanciadora = new HashSet<AutoridadSustanciadora>();
            this.PresuntoResponsable = new HashSet<PresuntoResponsable>();
            this.Bit_ExpedienteEdoProcesal = new HashSet<Bit_ExpedienteEdoProcesal>();
            this.Primera_Instancia = new HashSet<Primera_Instancia>();
            this.AbogadoExpediente = new HashSet<AbogadoExpediente>();
            this.DelegadoExpediente = new HashSet<DelegadoExpediente>();
            this.ActorJLExpediente = new HashSet<ActorJLExpediente>();
        }
    
        public int id { get; set; }
        public int idSala { get; set; }
        public int idMesa { get; set; }
        /// <summary>
        /// Nullable int pointing at another expediente by id. Null means there is none, and no
        /// navigation property exposes the target.
        /// </summary>
        public Nullable<int> idExpedientePrincipal { get; set; }
        /// <summary>
        /// Consecutivo is a required int, default 0, kept apart from the text numExpediente. The
        /// class does not derive one from the other.
        /// </summary>
        public int Consecutivo { get; set; }
        public string numExpediente { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public Nullable<int> idTipoDemanda { get; set; }
        public Nullable<int> idActoImpugnado { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states: true, false and null. A check such as Suspension
        /// == true treats null as not true.
        /// </summary>
        public Nullable<bool> Suspension { get; set; }
        /// <summary>
        /// PAcumulado is a plain bool, so it is false unless set, unlike the nullable flags around
        /// it.
        /// </summary>
        public bool PAcumulado { get; set; }
        public Nullable<int> idProcedencia { get; set; }
        public Nullable<int> Copias { get; set; }
        public string Observaciones { get; set; }
        public Nullable<int> DocumentosOriginal { get; set; }
        public Nullable<int> DocumentosCopias { get; set; }
        public Nullable<bool> Otros { get; set; }
        public System.DateTime FechaAlta { get; set; }
        /// <summary>
        /// Unlike most classes here, the creating user is nullable in Expediente, so idUsuarioAlta
        /// can be null while FechaAlta is always present.
        /// </summary>
        public Nullable<int> idUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        /// <summary>
        /// Single references for ActoImpugnado, Procedencia and TipoDemanda match the nullable
        /// idActoImpugnado, idProcedencia and idTipoDemanda, so each can be null when no related
        /// record exists.
        /// </summary>
        public virtual ActoImpugnado ActoImpugnado { get; set; }
        public virtual ICollection<BitacoraMesa> BitacoraMesa { get; set; }
        public virtual ICollection<CuadernoAmparoDirecto> CuadernoAmparoDirecto { get; set; }
        public virtual ICollection<CuadernoAntecedente> CuadernoAntecedente { get; set; }
        public virtual Procedencia Procedencia { get; set; }
        public virtual TipoDemanda TipoDemanda { get; set; }
        public virtual ICollection<ExpedienteAnexo> ExpedienteAnexo { get; set; }
        public virtual ICollection<ExpedienteUbicacion> ExpedienteUbicacion { get; set; }
        public virtual ICollection<ObservacionesExpediente> ObservacionesExpediente { get; set; }
        public virtual ICollection<Promociones> Promociones { get; set; }
        public virtual ICollection<Reasignar> Reasignar { get; set; }
        public virtual ICollection<TerceroPerjudicado> TerceroPerjudicado { get; set; }
        public virtual ICollection<AutoridadSustanciadora> AutoridadSustanciadora { get; set; }
        public virtual ICollection<PresuntoResponsable> PresuntoResponsable { get; set; }
        public virtual ICollection<Bit_ExpedienteEdoProcesal> Bit_ExpedienteEdoProcesal { get; set; }
        public virtual ICollection<Primera_Instancia> Primera_Instancia { get; set; }
        public virtual ICollection<AbogadoExpediente> AbogadoExpediente { get; set; }
        public virtual ICollection<DelegadoExpediente> DelegadoExpediente { get; set; }
        public virtual ICollection<ActorJLExpediente> ActorJLExpediente { get; set; }
    }
    public partial class ExpedienteAcumulado
    {
        /// <summary>
        /// Flat record of a move from an origin sala and mesa to a destination sala and mesa. It
        /// has no navigation properties and no Activo flag, so related data must be looked up by
        /// id.
        /// </summary>
        public int id { get; set; }
        public int idNumExpediente { get; set; }
        public int idSalaOrigen { get; set; }
        public int idMesaOrigen { get; set; }
        public int idSalaDestino { get; set; }
        public int idMesaDestino { get; set; }
        public int idUsuario { get; set; }
        public System.DateTime FechaAcumulado { get; set; }
    }
    public partial class ExpedienteAnexo
    {
        public int id { get; set; }
        /// <summary>
        /// The expediente id is named idNumExpediente here, but it is still paired with the
        /// Expediente property below; idAnexo has no navigation property.
        /// </summary>
        public int idNumExpediente { get; set; }
        public int idParte { get; set; }
        public int idAnexo { get; set; }
        /// <summary>
        /// FechaIns is the only date, required, and is DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime FechaIns { get; set; }
    
        public virtual Parte Parte { get; set; }
        public virtual Expediente Expediente { get; set; }
    }
    public partial class ExpedienteUbicacion
    {
        /// <summary>
        /// Joins an expediente to a ubicacion. Each object holds one pairing, so several locations
        /// for one expediente are several rows in Expediente.ExpedienteUbicacion.
        /// </summary>
        public int id { get; set; }
        public int idExpediente { get; set; }
        public int idUbicacion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Expediente Expediente { get; set; }
        public virtual Ubicacion Ubicacion { get; set; }
    }
    public partial class Externos
    {
        /// <summary>
        /// Starts both collections empty, so a new Externos can collect LibroOficiosActuaria and
        /// Notificacion entries at once.
        /// </summary>
        public Externos()
        {
            this.LibroOficiosActuaria = new HashSet<LibroOficiosActuaria>();
            this.Notificacion = new HashSet<Notificacion>();
        }
    
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        /// <summary>
        /// idAcuerdo and idOficio are non-nullable, so an Externos always carries both ids, each 0
        /// if unset, alongside the Acuerdo and LibroOficios references.
        /// </summary>
        public int idOficio { get; set; }
        public string Destinatario { get; set; }
        public string Direccion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual LibroOficios LibroOficios { get; set; }
        public virtual ICollection<LibroOficiosActuaria> LibroOficiosActuaria { get; set; }
        public virtual ICollection<Notificacion> Notificacion { get; set; }
        public virtual Acuerdo Acuerdo { get; set; }
    }
    public partial class HorarioExpediente
    {
        public HorarioExpediente()
        {
            this.CitasExpediente = new HashSet<CitasExpediente>();
        }
    
        public int id { get; set; }
        /// <summary>
        /// Hora is kept as text and never parsed here, so values are compared and sorted as
        /// strings: "10:00" sorts before "9:00".
        /// </summary>
        public string Hora { get; set; }
    
        public virtual ICollection<CitasExpediente> CitasExpediente { get; set; }
    }
    public partial class Horas
    {
        public Horas()
        {
            this.Citas = new HashSet<Citas>();
        }
    
        public int id { get; set; }
        /// <summary>
        /// Same shape as HorarioExpediente, but tied to Citas instead of CitasExpediente.
        /// </summary>
        public string Hora { get; set; }
    
        public virtual ICollection<Citas> Citas { get; set; }
    }
    public partial class LibroOficios
    {
        public LibroOficios()
        {
            this.Externos = new HashSet<Externos>();
        }
    
        public int id { get; set; }
        public int idSala { get; set; }
        /// <summary>
        /// NumOficio and NumExpediente are free strings, so any format, or null, is accepted.
        /// </summary>
        public string NumOficio { get; set; }
        public string NumExpediente { get; set; }
        /// <summary>
        /// FechaAcuerdo is required, unlike most date fields here, and defaults to
        /// DateTime.MinValue if not set.
        /// </summary>
        public System.DateTime FechaAcuerdo { get; set; }
        public string Destinatario { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual ICollection<Externos> Externos { get; set; }
    }

    public partial class LibroOficiosActuaria
    {
        public int id { get; set; }
        /// <summary>
        /// Every link id here is nullable, so one row can refer to any mix of acuerdo, parte,
        /// actor, autoridad, tercero or externo; nothing in the class requires at least one.
        /// </summary>
        public Nullable<int> idAcuerdo { get; set; }
        public Nullable<int> idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public Nullable<int> idExterno { get; set; }
        public Nullable<int> idTipoNotificacion { get; set; }
        public Nullable<int> idSala { get; set; }
        public string NumOficio { get; set; }
        public Nullable<System.DateTime> FechaInicio { get; set; }
        /// <summary>
        /// Consecutivo is a required int here but Nullable&lt;int&gt; in LibroSepomexActuaria, so
        /// code moving values between them must handle null.
        /// </summary>
        public int Consecutivo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Actor Actor { get; set; }
        public virtual Autoridad Autoridad { get; set; }
        public virtual Externos Externos { get; set; }
        public virtual Parte Parte { get; set; }
        public virtual TerceroPerjudicado TerceroPerjudicado { get; set; }
        public virtual TipoNotificacion TipoNotificacion { get; set; }
        public virtual Acuerdo Acuerdo { get; set; }
    }
    public partial class LibroSepomexActuaria
    {
        public int id { get; set; }
        public Nullable<int> idAcuerdo { get; set; }
        public Nullable<int> idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        /// <summary>
        /// Shares LibroOficiosActuaria's link ids except idTercero and idExterno, and has no
        /// NumOficio.
        /// </summary>
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTipoNotificacion { get; set; }
        public Nullable<int> Consecutivo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Actor Actor { get; set; }
        public virtual Autoridad Autoridad { get; set; }
        public virtual Parte Parte { get; set; }
        public virtual TipoNotificacion TipoNotificacion { get; set; }
        public virtual Acuerdo Acuerdo { get; set; }
        /// <summary>
        /// idSala is declared after the navigation properties, which has no effect on behavior; it
        /// is a required int here but nullable in LibroOficiosActuaria.
        /// </summary>
        public int idSala { get; set; }
    }
    public partial class ListaAcuerdo2014
    {
        /// <summary>
        /// Keyed by idLista rather than id. Expediente, Actor, Autoridad and Acuerdo are held as
        /// text, not as ids or references.
        /// </summary>
        public int idLista { get; set; }
        public string Expediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acuerdo { get; set; }
        public Nullable<System.DateTime> FechaAcuerdo { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<int> Sala { get; set; }
        public Nullable<int> Parte { get; set; }
        public string Notificado { get; set; }
        /// <summary>
        /// Autorizado_Web is a three-state flag; null is neither authorized nor refused.
        /// </summary>
        public Nullable<bool> Autorizado_Web { get; set; }
        public string Archivo { get; set; }
    }
    public partial class Magistrados
    {
        public Magistrados()
        {
            this.Primera_Instancia = new HashSet<Primera_Instancia>();
        }
    
        /// <summary>
        /// Uses long for id and idArea, where most classes here use int.
        /// </summary>
        public long id { get; set; }
        public long idArea { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
    
        public virtual ICollection<Primera_Instancia> Primera_Instancia { get; set; }
    }
    public partial class Notificacion
    {
        /// <summary>
        /// Starts DocumentoNotificacion empty, so documents can be added to a new Notificacion
        /// without a null check.
        /// </summary>
        public Notificacion()
        {
            this.DocumentoNotificacion = new HashSet<DocumentoNotificacion>();
        }
    
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        /// <summary>
        /// idAcuerdo and idParte are required; every other link id is nullable, so each
        /// notification names one acuerdo and one parte plus optional parties.
        /// </summary>
        public int idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public Nullable<int> idExterno { get; set; }
        public Nullable<int> idPresuntoResponsable { get; set; }
        public Nullable<int> idAutoridadsubstanciadora { get; set; }
        public Nullable<int> idTipoNotificacion { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaNotificacion { get; set; }
        public string Razon { get; set; }
        /// <summary>
        /// NumOficioSala and NumOficioSepomex are nullable ints, while LibroOficios.NumOficio is a
        /// string, so values move between them only through parsing or formatting.
        /// </summary>
        public Nullable<int> NumOficioSala { get; set; }
        public Nullable<int> NumOficioSepomex { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Actor Actor { get; set; }
        public virtual Autoridad Autoridad { get; set; }
        public virtual AutoridadSustanciadora AutoridadSustanciadora { get; set; }
        public virtual ICollection<DocumentoNotificacion> DocumentoNotificacion { get; set; }
        public virtual Externos Externos { get; set; }
        public virtual Parte Parte { get; set; }
        public virtual PresuntoResponsable PresuntoResponsable { get; set; }
        public virtual TerceroPerjudicado TerceroPerjudicado { get; set; }
        public virtual TipoNotificacion TipoNotificacion { get; set; }
        public virtual Acuerdo Acuerdo { get; set; }
    }
    public partial class NotificacionCorreo
    {
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        public Nullable<int> idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public Nullable<int> idExterno { get; set; }
        public Nullable<int> idTipoNotificacion { get; set; }
        /// <summary>
        /// Three pairs of scheduled and sent dates. Each pair is independent and nullable, so a
        /// send can be scheduled without having been sent.
        /// </summary>
        public Nullable<System.DateTime> FechaProgramada1 { get; set; }
        public Nullable<System.DateTime> FechaEnvio1 { get; set; }
        public Nullable<System.DateTime> FechaProgramada2 { get; set; }
        public Nullable<System.DateTime> FechaEnvio2 { get; set; }
        public Nullable<System.DateTime> FechaProgramada3 { get; set; }
        public Nullable<System.DateTime> FechaEnvio3 { get; set; }
        /// <summary>
        /// FechaEfectoProgramada is required, while FechaEfecto stays nullable. The class has no
        /// navigation properties, so related records are reached only by id.
        /// </summary>
        public System.DateTime FechaEfectoProgramada { get; set; }
        public Nullable<System.DateTime> FechaEfecto { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
    public partial class ObservacionesExpediente
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// FechaLectura is nullable, so null marks an observation with no reading date.
        /// </summary>
        public Nullable<System.DateTime> FechaLectura { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Expediente Expediente { get; set; }
    }
}
