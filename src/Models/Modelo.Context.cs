/*
 * Gives the application one Entity Framework 6 context over a single database: DbSet properties
 * for LINQ access to mapped entity sets, and one wrapper method per database function import.
 * Every wrapper follows the same path. Each argument becomes an ObjectParameter, carrying its
 * value when supplied and a typed NULL when not. The parameters then go through the
 * IObjectContextAdapter cast to ObjectContext.ExecuteFunction, which returns rows materialized as
 * the matching _Result type. The constructor ties the context to a named connection string, and
 * model building from code is refused, so the model always comes from mapping metadata. No wrapper
 * keeps state between calls; each call runs its procedure anew on the context's connection.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class SentenciasEntities : DbContext
    {
        /// <summary>
        /// Passes "name=SentenciasEntities" to DbContext, so a connection string with exactly that
        /// name must exist in the application's configuration file; with the name= form EF throws
        /// instead of falling back to a conventional database. That entry also carries the mapping
        /// metadata the model is read from, so pointing the context at another database means
        /// editing the configuration entry, not this constructor.
        /// </summary>
        public SentenciasEntities()
            : base("name=SentenciasEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from code, which happens
        /// if the connection string lacks mapping metadata. Throwing here makes that situation fail
        /// on first use of the context, instead of producing an inferred model that would not match
        /// the mapped tables and procedures.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // UnintentionalCodeFirstException is EF's marker for a context meant to load its model
            // from mapping files; without this line Code First conventions would infer a model and
            // the default initializer could try to create a database.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is a queryable, change-tracked view of one mapped entity type: LINQ against
        /// it is translated to SQL, and Add or Remove only stage changes until SaveChanges runs on
        /// this same context. DbContext assigns the sets through these setters when it is
        /// constructed, and virtual lets a test subclass replace them.
        /// </summary>
        public virtual DbSet<Proyectistas> Proyectistas { get; set; }
        /// <summary>
        /// Set names match their entity type names exactly, so Re_us_proy here is the whole set
        /// while an object of type Re_us_proy is one row; the same naming holds for every property
        /// in this list, which matters when reading code such as db.Expediente.
        /// </summary>
        public virtual DbSet<Re_us_proy> Re_us_proy { get; set; }
        public virtual DbSet<Usuarios> Usuarios { get; set; }
        public virtual DbSet<Rol_seguridad> Rol_seguridad { get; set; }
        public virtual DbSet<Recurso_Amparo> Recurso_Amparo { get; set; }
        public virtual DbSet<Est_Expedientes_Resueltos> Est_Expedientes_Resueltos { get; set; }
        public virtual DbSet<Est_Amparo> Est_Amparo { get; set; }
        public virtual DbSet<Est_Concepto> Est_Concepto { get; set; }
        public virtual DbSet<Est_Existencias> Est_Existencias { get; set; }
        public virtual DbSet<Est_Expedientes_Radicados> Est_Expedientes_Radicados { get; set; }
        public virtual DbSet<Est_Recurso> Est_Recurso { get; set; }
        public virtual DbSet<vw_Estadisticas_Mes> vw_Estadisticas_Mes { get; set; }
        public virtual DbSet<Actor> Actor { get; set; }
        public virtual DbSet<Asignacion> Asignacion { get; set; }
        public virtual DbSet<AsignacionMesa> AsignacionMesa { get; set; }
        public virtual DbSet<Autoridad> Autoridad { get; set; }
        public virtual DbSet<Est_Incidentes> Est_Incidentes { get; set; }
        public virtual DbSet<Procedencia> Procedencia { get; set; }
        public virtual DbSet<TipoAnexo> TipoAnexo { get; set; }
        public virtual DbSet<Est_Expedientes_Tramite> Est_Expedientes_Tramite { get; set; }
        public virtual DbSet<EtapaProcesal> EtapaProcesal { get; set; }
        public virtual DbSet<Parte> Parte { get; set; }
        public virtual DbSet<Permisos> Permisos { get; set; }
        public virtual DbSet<Mesa> Mesa { get; set; }
        public virtual DbSet<AdministracionPublica> AdministracionPublica { get; set; }
        public virtual DbSet<Dependencia> Dependencia { get; set; }
        public virtual DbSet<TipoDemanda> TipoDemanda { get; set; }
        public virtual DbSet<Materia> Materia { get; set; }
        public virtual DbSet<ActoImpugnado> ActoImpugnado { get; set; }
        public virtual DbSet<AnexoExhorto> AnexoExhorto { get; set; }
        public virtual DbSet<Exhorto> Exhorto { get; set; }
        public virtual DbSet<ProcedenciaExhorto> ProcedenciaExhorto { get; set; }
        public virtual DbSet<TipoDocumentoCorrespondencia> TipoDocumentoCorrespondencia { get; set; }
        public virtual DbSet<ExpedienteAcumulado> ExpedienteAcumulado { get; set; }
        public virtual DbSet<TipoNotificacion> TipoNotificacion { get; set; }
        public virtual DbSet<DocumentoAcuerdo> DocumentoAcuerdo { get; set; }
        public virtual DbSet<EstadoProcesal> EstadoProcesal { get; set; }
        public virtual DbSet<AutoridadDomicilio> AutoridadDomicilio { get; set; }
        public virtual DbSet<ActorDomicilio> ActorDomicilio { get; set; }
        public virtual DbSet<DocumentoNotificacion> DocumentoNotificacion { get; set; }
        public virtual DbSet<ExpedienteUbicacion> ExpedienteUbicacion { get; set; }
        public virtual DbSet<Audiencia> Audiencia { get; set; }
        public virtual DbSet<Est_TCA> Est_TCA { get; set; }
        public virtual DbSet<Est_DetalleTramite> Est_DetalleTramite { get; set; }
        public virtual DbSet<TerceroDomicilio> TerceroDomicilio { get; set; }
        public virtual DbSet<TerceroPerjudicado> TerceroPerjudicado { get; set; }
        public virtual DbSet<TipoPersona> TipoPersona { get; set; }
        public virtual DbSet<TOCAS> TOCAS { get; set; }
        public virtual DbSet<LibroOficios> LibroOficios { get; set; }
        public virtual DbSet<Anexo> Anexo { get; set; }
        public virtual DbSet<Promociones> Promociones { get; set; }
        public virtual DbSet<PromocionAutoridad> PromocionAutoridad { get; set; }
        public virtual DbSet<ExpedienteAutoridad> ExpedienteAutoridad { get; set; }
        public virtual DbSet<Reasignar> Reasignar { get; set; }
        public virtual DbSet<Externos> Externos { get; set; }
        public virtual DbSet<ExpedienteAnexo> ExpedienteAnexo { get; set; }
        public virtual DbSet<ObservacionesExpediente> ObservacionesExpediente { get; set; }
        public virtual DbSet<CuadernoAntecedente> CuadernoAntecedente { get; set; }
        public virtual DbSet<BitacoraMesa> BitacoraMesa { get; set; }
        public virtual DbSet<LibroSepomexActuaria> LibroSepomexActuaria { get; set; }
        public virtual DbSet<LibroOficiosActuaria> LibroOficiosActuaria { get; set; }
        public virtual DbSet<CuadernoAmparoDirecto> CuadernoAmparoDirecto { get; set; }
        public virtual DbSet<Segunda_Instancia> Segunda_Instancia { get; set; }
        public virtual DbSet<AsignacionPRA> AsignacionPRA { get; set; }
        /// <summary>
        /// Queries on Expediente run only when enumerated; composing Where or Select before ToList
        /// keeps the filtering in SQL rather than loading the whole set into memory first.
        /// </summary>
        public virtual DbSet<Expediente> Expediente { get; set; }
        public virtual DbSet<AutoridadSustanciadora> AutoridadSustanciadora { get; set; }
        public virtual DbSet<PresuntoResponsable> PresuntoResponsable { get; set; }
        public virtual DbSet<AutoridadSubstanciadoraDomicilio> AutoridadSubstanciadoraDomicilio { get; set; }
        public virtual DbSet<PresuntoResponsableDomicilio> PresuntoResponsableDomicilio { get; set; }
        public virtual DbSet<Notificacion> Notificacion { get; set; }
        public virtual DbSet<SentenciaInterlocutoria> SentenciaInterlocutoria { get; set; }
        public virtual DbSet<DocumentosSent> DocumentosSent { get; set; }
        public virtual DbSet<CuadernoInejecucion> CuadernoInejecucion { get; set; }
        public virtual DbSet<CuadernoEjecucion> CuadernoEjecucion { get; set; }
        public virtual DbSet<CuadernoAcumulacion> CuadernoAcumulacion { get; set; }
        public virtual DbSet<CuadernoIncidenteNotif> CuadernoIncidenteNotif { get; set; }
        public virtual DbSet<CuadernoIncidenteInterrup> CuadernoIncidenteInterrup { get; set; }
        public virtual DbSet<AbogadoCorreo> AbogadoCorreo { get; set; }
        public virtual DbSet<Bit_ExpedienteEdoProcesal> Bit_ExpedienteEdoProcesal { get; set; }
        public virtual DbSet<BoletinExterno> BoletinExterno { get; set; }
        public virtual DbSet<CuadernoAmparoIndirecto> CuadernoAmparoIndirecto { get; set; }
        public virtual DbSet<AmparoIndirecto> AmparoIndirecto { get; set; }
        public virtual DbSet<SentenciaSS> SentenciaSS { get; set; }
        public virtual DbSet<SentenciaSSTipoAprobado> SentenciaSSTipoAprobado { get; set; }
        public virtual DbSet<SesionSalaSuperior> SesionSalaSuperior { get; set; }
        public virtual DbSet<SesionSS_SentenciasSS> SesionSS_SentenciasSS { get; set; }
        public virtual DbSet<Areas> Areas { get; set; }
        public virtual DbSet<AbogadoInstitucion> AbogadoInstitucion { get; set; }
        public virtual DbSet<BoletinJurisdiccional> BoletinJurisdiccional { get; set; }
        public virtual DbSet<Primera_Instancia> Primera_Instancia { get; set; }
        public virtual DbSet<NotificacionCorreo> NotificacionCorreo { get; set; }
        public virtual DbSet<Ubicacion> Ubicacion { get; set; }
        /// <summary>
        /// Each set writes only its own table on SaveChanges; adding to Rol_Permiso does not add
        /// rows to Rol_seguridad or Permisos unless navigation properties in the mapping pull
        /// related objects in.
        /// </summary>
        public virtual DbSet<Rol_Permiso> Rol_Permiso { get; set; }
        public virtual DbSet<CuadernoAuxiliar> CuadernoAuxiliar { get; set; }
        public virtual DbSet<Actos_Impugnados> Actos_Impugnados { get; set; }
        public virtual DbSet<Abogado> Abogado { get; set; }
        public virtual DbSet<Tipo_Documento> Tipo_Documento { get; set; }
        public virtual DbSet<PromocionAutorizar> PromocionAutorizar { get; set; }
        public virtual DbSet<AbogadoExpediente> AbogadoExpediente { get; set; }
        public virtual DbSet<DelegadoExpediente> DelegadoExpediente { get; set; }
        public virtual DbSet<Delegado> Delegado { get; set; }
        public virtual DbSet<Acuerdo> Acuerdo { get; set; }
        public virtual DbSet<Correspondencia> Correspondencia { get; set; }
        public virtual DbSet<Certificados> Certificados { get; set; }
        public virtual DbSet<Magistrados> Magistrados { get; set; }
        public virtual DbSet<ActorJL> ActorJL { get; set; }
        /// <summary>
        /// Reading a large list through any of these sets attaches every row to the change tracker;
        /// AsNoTracking avoids that cost when rows are only displayed.
        /// </summary>
        public virtual DbSet<ActorJLExpediente> ActorJLExpediente { get; set; }
    
        /// <summary>
        /// Calls the function import csp_Buscar_Expediente with one search string and returns its
        /// rows as csp_Buscar_Expediente_Result. The procedure name string and the result type must
        /// both exist in the mapping, so renaming either side alone makes ExecuteFunction throw
        /// when the method is called.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_Result> csp_Buscar_Expediente(string cadena)
        {
            // A null string carries no type of its own, so the second branch creates a
            // string-typed parameter with no value, which reaches the procedure as NULL. For
            // example, cadena = "12" binds "12" and cadena = null binds a typed NULL; an empty
            // string is not turned into NULL here.
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            // The cast reaches the ObjectContext beneath DbContext, since ExecuteFunction is
            // defined only there. The command runs when this line executes, and rows are read as
            // the ObjectResult is enumerated. An ObjectResult can be enumerated only once, so call
            // ToList when the rows are needed more than once or after the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_Result>("csp_Buscar_Expediente", cadenaParameter);
        }
    
        /// <summary>
        /// Takes the user id as Nullable&lt;long&gt;, unlike the search wrappers, which use int for
        /// idUsuario. Passing 42 binds a long 42; passing null binds a long-typed NULL and leaves
        /// the procedure to decide what a missing user means.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimeraInstancia_Result> csp_ListaPrimeraInstancia(Nullable<long> idUsuario)
        {
            // typeof(long) in the null branch keeps the parameter's type the same as in the valued
            // branch, where a boxed long is supplied; changing only one branch would give the
            // function import two different parameter types depending on input.
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            // ObjectResult<T> implements IEnumerable<T>, so LINQ applied to the returned value
            // runs in memory over the streamed rows, not in the database.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimeraInstancia_Result>("csp_ListaPrimeraInstancia", idUsuarioParameter);
        }
    
        /// <summary>
        /// Same single long idUsuario input as csp_ListaPrimeraInstancia, but bound to a different
        /// procedure and result type, so rows from the two cannot share one typed list even if
        /// their columns coincide.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimeraI_Result> csp_ListaPrimeraI(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            // Rows stream from an open data reader until they are fully enumerated or the result
            // is disposed. Leaving the ObjectResult half-read keeps the connection busy, and
            // another command on this context may fail unless the provider allows multiple open
            // readers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimeraI_Result>("csp_ListaPrimeraI", idUsuarioParameter);
        }
    
        /// <summary>
        /// The idUsuario value is passed through unchanged, so an id of 0 or a negative number is
        /// sent as is, and any rejection of it happens inside csp_ListaSegundaI.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaI_Result> csp_ListaSegundaI(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaI_Result>("csp_ListaSegundaI", idUsuarioParameter);
        }
    
        /// <summary>
        /// Keeps the Nullable&lt;long&gt; user id of the other list wrappers; a caller holding an
        /// int id gets an implicit widening conversion, so no cast is needed at the call site.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimeraIns_Result> csp_ListaPrimeraIns(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            // The generic argument decides how columns are mapped: ExecuteFunction fills
            // csp_ListaPrimeraIns_Result properties from result columns, so a column renamed in
            // the procedure without a matching change to the mapped type makes materialization
            // throw.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimeraIns_Result>("csp_ListaPrimeraIns", idUsuarioParameter);
        }
    
        /// <summary>
        /// Per-user counterpart of csp_ListaSegundaIns_area below. This one receives idUsuario and
        /// that one idArea, and both send their id as a long.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaIns_Result> csp_ListaSegundaIns(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            // Each call runs the procedure again and materializes new row objects, so calling the
            // wrapper twice gives two independent row sets rather than a cached one.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_Result>("csp_ListaSegundaIns", idUsuarioParameter);
        }
    
        /// <summary>
        /// Sends a user name and password under the parameter names Usuario and Contrasena,
        /// capitalised in the strings though lower-case in C#; the strings, not the argument names,
        /// must match the function import. Neither value is checked or transformed here, and a null
        /// becomes a string-typed NULL, so whether the credentials are accepted depends entirely on
        /// the rows csp_Login returns.
        /// </summary>
        public virtual ObjectResult<csp_Login_Result> csp_Login(string usuario, string contrasena)
        {
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var contrasenaParameter = contrasena != null ?
                new ObjectParameter("Contrasena", contrasena) :
                new ObjectParameter("Contrasena", typeof(string));
    
            // A failed lookup raises no exception; the result simply yields whatever rows
            // csp_Login returns, possibly none. A caller should therefore read it once, for
            // instance with FirstOrDefault, and test the result for null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Login_Result>("csp_Login", usuarioParameter, contrasenaParameter);
        }
    
        /// <summary>
        /// Same two inputs and parameter names as csp_Login, but a separate procedure and result
        /// type; switching a caller to this wrapper changes the row shape it must read.
        /// </summary>
        public virtual ObjectResult<csp_Login_velvara_Result> csp_Login_velvara(string usuario, string contrasena)
        {
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var contrasenaParameter = contrasena != null ?
                new ObjectParameter("Contrasena", contrasena) :
                new ObjectParameter("Contrasena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Login_velvara_Result>("csp_Login_velvara", usuarioParameter, contrasenaParameter);
        }
    
        /// <summary>
        /// Another login wrapper with identical inputs. csp_Login_new_Result is its own type, so
        /// code written against csp_Login_Result does not compile against this method without
        /// changes.
        /// </summary>
        public virtual ObjectResult<csp_Login_new_Result> csp_Login_new(string usuario, string contrasena)
        {
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var contrasenaParameter = contrasena != null ?
                new ObjectParameter("Contrasena", contrasena) :
                new ObjectParameter("Contrasena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Login_new_Result>("csp_Login_new", usuarioParameter, contrasenaParameter);
        }
    
        /// <summary>
        /// Combines the search string with an int user id, and either can be null independently.
        /// For example, ("12", null) sends the text with an int-typed NULL user, and (null, 7)
        /// sends a string-typed NULL with user 7.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_proy_Result> csp_Buscar_Expediente_proy(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            // idUsuario is int here rather than long as in the list wrappers, so a caller holding
            // a long must narrow it explicitly, and a value above 2,147,483,647 cannot be
            // expressed; the null branch correspondingly uses typeof(int).
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            // Both parameters go into one params array in the order cadena then idUsuario, the
            // same order as the method signature.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_proy_Result>("csp_Buscar_Expediente_proy", cadenaParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// Same string-plus-int-user inputs as csp_Buscar_Expediente_proy, routed to
        /// csp_Buscar_Expediente_Seg_proy and materialized as its own result type.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_Seg_proy_Result> csp_Buscar_Expediente_Seg_proy(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_Seg_proy_Result>("csp_Buscar_Expediente_Seg_proy", cadenaParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// Takes only an int user id. With null, the procedure receives an int-typed NULL, and
        /// which indicator rows come back in that case is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<csp_Indicadores_proy_Result> csp_Indicadores_proy(Nullable<int> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Indicadores_proy_Result>("csp_Indicadores_proy", idUsuarioParameter);
        }
    
        /// <summary>
        /// Takes no input, so ExecuteFunction is called with the function name alone and no
        /// ObjectParameter array; the row set of csp_ListaUsuarios comes back without any filtering
        /// at this layer.
        /// </summary>
        public virtual ObjectResult<csp_ListaUsuarios_Result> csp_ListaUsuarios()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaUsuarios_Result>("csp_ListaUsuarios");
        }
    
        /// <summary>
        /// sp_ListaUsuarios sits beside csp_ListaUsuarios and csp_Lista_Usuarios. All three are
        /// parameterless, but each binds a distinct procedure name and result type, so they are not
        /// interchangeable at compile time.
        /// </summary>
        public virtual ObjectResult<sp_ListaUsuarios_Result> sp_ListaUsuarios()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListaUsuarios_Result>("sp_ListaUsuarios");
        }
    
        /// <summary>
        /// The underscore in csp_Lista_Usuarios is part of the procedure name. The string passed to
        /// ExecuteFunction must keep it, since it alone separates this call from csp_ListaUsuarios.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Usuarios_Result> csp_Lista_Usuarios()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Usuarios_Result>("csp_Lista_Usuarios");
        }
    
        /// <summary>
        /// Text search keyed by idSala instead of a user id. The parameter string is "idSala" and
        /// its null type is int, like the other wrappers that take idSala as int.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_sala_Result> csp_Buscar_Expediente_sala(string cadena, Nullable<int> idSala)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_sala_Result>("csp_Buscar_Expediente_sala", cadenaParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Single-string search aimed at csp_Buscar_Expediente_segIns. With a null cadena the
        /// procedure receives a string-typed NULL, and what that matches is decided in the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_segIns_Result> csp_Buscar_Expediente_segIns(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_segIns_Result>("csp_Buscar_Expediente_segIns", cadenaParameter);
        }
    
        /// <summary>
        /// Differs from csp_Buscar_Expediente_segIns only in the procedure name suffix and result
        /// type; the parameter string stays lower-case cadena as in the other searches.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_segIns_amp_Result> csp_Buscar_Expediente_segIns_amp(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_segIns_amp_Result>("csp_Buscar_Expediente_segIns_amp", cadenaParameter);
        }
    
        /// <summary>
        /// Note seg_amp here versus segIns_amp just above. The two strings name different
        /// procedures, and each method name repeats its procedure name exactly, so a wrapper can be
        /// found from the database name.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_seg_amp_Result> csp_Buscar_Expediente_seg_amp(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_seg_amp_Result>("csp_Buscar_Expediente_seg_amp", cadenaParameter);
        }
    
        /// <summary>
        /// Text-only search ending in seg_recAmp. Its _proy sibling below adds an int idUsuario,
        /// and its _new sibling further down keeps this single-string shape.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_seg_recAmp_Result> csp_Buscar_Expediente_seg_recAmp(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_seg_recAmp_Result>("csp_Buscar_Expediente_seg_recAmp", cadenaParameter);
        }
    
        /// <summary>
        /// Two-parameter form of csp_Buscar_Expediente_seg_recAmp, with cadena first and then an
        /// int idUsuario. For example, ("45", 3) sends both values, and ("45", null) sends the text
        /// with an int-typed NULL user.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_seg_recAmp_proy_Result> csp_Buscar_Expediente_seg_recAmp_proy(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_seg_recAmp_proy_Result>("csp_Buscar_Expediente_seg_recAmp_proy", cadenaParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// Per-user list taking Nullable&lt;long&gt; idUsuario, matching the long id of
        /// csp_ListaPrimeraIns and csp_ListaSegundaIns rather than the int id of the search
        /// wrappers.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparosIns_Result> csp_ListaAmparosIns(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparosIns_Result>("csp_ListaAmparosIns", idUsuarioParameter);
        }
    
        /// <summary>
        /// Indicator query with an int idUsuario. csp_Indicadores_proy_area below has the same
        /// single-int shape but sends the value under the name idArea.
        /// </summary>
        public virtual ObjectResult<csp_Indicadores_proy_am_Result> csp_Indicadores_proy_am(Nullable<int> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Indicadores_proy_am_Result>("csp_Indicadores_proy_am", idUsuarioParameter);
        }
    
        /// <summary>
        /// Switches the key from user to area: the value goes out as idArea typed long, so an area
        /// id held as int widens implicitly at the call.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparosIns_sala_Result> csp_ListaAmparosIns_sala(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparosIns_sala_Result>("csp_ListaAmparosIns_sala", idAreaParameter);
        }
    
        /// <summary>
        /// Area-keyed list in the csp_ListaPrimeraIns family. idArea is long here, while
        /// csp_ListaExpediente and the csp_Lista_Expediente wrappers take idArea as int, so the
        /// same area id may need different C# types depending on the wrapper.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimeraIns_area_Result> csp_ListaPrimeraIns_area(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimeraIns_area_Result>("csp_ListaPrimeraIns_area", idAreaParameter);
        }
    
        /// <summary>
        /// Returns typed rows for csp_ListaSegundaIns_area; the _new variant below takes the same
        /// input but returns an int instead of rows.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaIns_area_Result> csp_ListaSegundaIns_area(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_area_Result>("csp_ListaSegundaIns_area", idAreaParameter);
        }
    
        /// <summary>
        /// Unlike the long-typed idArea in the list wrappers above, idArea is Nullable&lt;int&gt;
        /// here, and the null branch uses typeof(int).
        /// </summary>
        public virtual ObjectResult<csp_Indicadores_proy_area_Result> csp_Indicadores_proy_area(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Indicadores_proy_area_Result>("csp_Indicadores_proy_area", idAreaParameter);
        }
    
        /// <summary>
        /// Lists users for one idSala. An int-typed NULL is sent when idSala is null, and 0 is sent
        /// as 0, not as NULL.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Usuarios_sala_Result> csp_Lista_Usuarios_sala(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Usuarios_sala_Result>("csp_Lista_Usuarios_sala", idSalaParameter);
        }
    
        /// <summary>
        /// csp_Lista_Ponentes and csp_Lista_Ponentes_Sala below take the same single int idSala and
        /// differ only in procedure and result type.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Ponentes_Result> csp_Lista_Ponentes(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Ponentes_Result>("csp_Lista_Ponentes", idSalaParameter);
        }
    
        /// <summary>
        /// One of several ponentes wrappers keyed by int idSala, along with
        /// csp_Lista_Ponentes_Sala_new and csp_ListaPonentes_Sala_new. The last differs from
        /// csp_Lista_Ponentes_Sala_new only by an underscore, so the exact method name decides
        /// which procedure runs.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Ponentes_Sala_Result> csp_Lista_Ponentes_Sala(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Ponentes_Sala_Result>("csp_Lista_Ponentes_Sala", idSalaParameter);
        }
    
        /// <summary>
        /// Returns int, not an ObjectResult. The non-generic ExecuteFunction overload runs
        /// csp_ListaSegundaIns_area_new and yields the affected-row count the provider reports,
        /// without materializing any selected rows. A caller that needs rows must use a typed
        /// wrapper such as csp_ListaSegundaIns_area or csp_ListaSegunda_Ins_area_new.
        /// </summary>
        public virtual int csp_ListaSegundaIns_area_new(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            // Because no element type is given, nothing is materialized, and the command completes
            // before this method returns, unlike the generic calls, whose rows are read as they
            // are enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("csp_ListaSegundaIns_area_new", idAreaParameter);
        }
    
        /// <summary>
        /// _new counterpart of csp_ListaAmparosIns_sala, with the same long idArea input and a
        /// separate result type.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparosIns_sala_new_Result> csp_ListaAmparosIns_sala_new(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparosIns_sala_new_Result>("csp_ListaAmparosIns_sala_new", idAreaParameter);
        }
    
        /// <summary>
        /// Keyed by an int idSala like csp_Lista_Ponentes_Sala; the _new suffix selects a different
        /// procedure, not a different parameter list.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Ponentes_Sala_new_Result> csp_Lista_Ponentes_Sala_new(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Ponentes_Sala_new_Result>("csp_Lista_Ponentes_Sala_new", idSalaParameter);
        }
    
        /// <summary>
        /// Takes the same long per-user id as csp_ListaSegundaIns, but
        /// csp_ListaSegundaIns_new_Result is a distinct type, so a caller switching between the two
        /// must change the row type it consumes.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaIns_new_Result> csp_ListaSegundaIns_new(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_new_Result>("csp_ListaSegundaIns_new", idUsuarioParameter);
        }
    
        /// <summary>
        /// This wrapper and csp_ListaAmparos_Ins_new further down both take a long idUsuario; only
        /// the underscore before Ins separates their procedure names.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparosIns_new_Result> csp_ListaAmparosIns_new(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparosIns_new_Result>("csp_ListaAmparosIns_new", idUsuarioParameter);
        }
    
        /// <summary>
        /// Parameterless indicator query. Any filtering happens inside csp_Indicadores_general,
        /// since this wrapper sends no values.
        /// </summary>
        public virtual ObjectResult<csp_Indicadores_general_Result> csp_Indicadores_general()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Indicadores_general_Result>("csp_Indicadores_general");
        }
    
        /// <summary>
        /// The plain, cerrados and pendientes csp_ListaSegundaIns_general wrappers here take no
        /// inputs, so the choice of method alone selects which row set comes back.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaIns_general_Result> csp_ListaSegundaIns_general()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_general_Result>("csp_ListaSegundaIns_general");
        }
    
        public virtual ObjectResult<csp_ListaSegundaIns_general_cerrados_Result> csp_ListaSegundaIns_general_cerrados()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_general_cerrados_Result>("csp_ListaSegundaIns_general_cerrados");
        }
    
        public virtual ObjectResult<csp_ListaSegundaIns_general_pendientes_Result> csp_ListaSegundaIns_general_pendientes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_general_pendientes_Result>("csp_ListaSegundaIns_general_pendientes");
        }
    
        /// <summary>
        /// The pend and res variants of csp_ListaAmparos_general are separate parameterless
        /// procedures; their _new versions appear later, also with no input.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparos_general_pend_Result> csp_ListaAmparos_general_pend()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_general_pend_Result>("csp_ListaAmparos_general_pend");
        }
    
        public virtual ObjectResult<csp_ListaAmparos_general_res_Result> csp_ListaAmparos_general_res()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_general_res_Result>("csp_ListaAmparos_general_res");
        }
    
        /// <summary>
        /// Takes no inputs; the Periodo variants below add idSala, Mes, anio and MesF, and some add
        /// SGA as well.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Result> csp_Estadistica()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Result>("csp_Estadistica");
        }
    
        /// <summary>
        /// Four independent nullable inputs, each either valued or a typed NULL: idSala as long,
        /// and Mes, anio and MesF as int. For example, (2, 1, null, 6) sends idSala 2, Mes 1 and
        /// MesF 6, with an int-typed NULL for anio.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Periodo_Result> csp_Estadistica_Periodo(Nullable<long> idSala, Nullable<int> mes, Nullable<int> anio, Nullable<int> mesF)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(long));
    
            // The parameter strings are Mes and MesF with a capital M, although the C# arguments
            // are mes and mesF, while anio stays lower-case; the strings must match the function
            // import.
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("anio", anio) :
                new ObjectParameter("anio", typeof(int));
    
            var mesFParameter = mesF.HasValue ?
                new ObjectParameter("MesF", mesF) :
                new ObjectParameter("MesF", typeof(int));
    
            // The array order follows the method signature: idSala, Mes, anio, MesF.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Periodo_Result>("csp_Estadistica_Periodo", idSalaParameter, mesParameter, anioParameter, mesFParameter);
        }
    
        /// <summary>
        /// Same four inputs and types as csp_Estadistica_Periodo, sent to
        /// csp_Estadistica_Periodo_S; only the procedure name and result type differ.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Periodo_S_Result> csp_Estadistica_Periodo_S(Nullable<long> idSala, Nullable<int> mes, Nullable<int> anio, Nullable<int> mesF)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(long));
    
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("anio", anio) :
                new ObjectParameter("anio", typeof(int));
    
            var mesFParameter = mesF.HasValue ?
                new ObjectParameter("MesF", mesF) :
                new ObjectParameter("MesF", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Periodo_S_Result>("csp_Estadistica_Periodo_S", idSalaParameter, mesParameter, anioParameter, mesFParameter);
        }
    
        /// <summary>
        /// Extends the four Periodo inputs with a string sGA sent as SGA; a null sGA becomes a
        /// string-typed NULL.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Periodo_Superior_Result> csp_Estadistica_Periodo_Superior(Nullable<long> idSala, Nullable<int> mes, Nullable<int> anio, Nullable<int> mesF, string sGA)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(long));
    
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("anio", anio) :
                new ObjectParameter("anio", typeof(int));
    
            var mesFParameter = mesF.HasValue ?
                new ObjectParameter("MesF", mesF) :
                new ObjectParameter("MesF", typeof(int));
    
            // SGA is upper-case in the parameter string, and it is the only string input among the
            // statistics wrappers.
            var sGAParameter = sGA != null ?
                new ObjectParameter("SGA", sGA) :
                new ObjectParameter("SGA", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Periodo_Superior_Result>("csp_Estadistica_Periodo_Superior", idSalaParameter, mesParameter, anioParameter, mesFParameter, sGAParameter);
        }
    
        /// <summary>
        /// Identical five-input shape to csp_Estadistica_Periodo_Superior; the _Exi suffix selects
        /// a different procedure and row type.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Periodo_Superior_Exi_Result> csp_Estadistica_Periodo_Superior_Exi(Nullable<long> idSala, Nullable<int> mes, Nullable<int> anio, Nullable<int> mesF, string sGA)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(long));
    
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("anio", anio) :
                new ObjectParameter("anio", typeof(int));
    
            var mesFParameter = mesF.HasValue ?
                new ObjectParameter("MesF", mesF) :
                new ObjectParameter("MesF", typeof(int));
    
            var sGAParameter = sGA != null ?
                new ObjectParameter("SGA", sGA) :
                new ObjectParameter("SGA", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Periodo_Superior_Exi_Result>("csp_Estadistica_Periodo_Superior_Exi", idSalaParameter, mesParameter, anioParameter, mesFParameter, sGAParameter);
        }
    
        /// <summary>
        /// Although named after csp_Estadistica_Periodo, this wrapper takes the five-input shape
        /// including SGA, so it cannot replace csp_Estadistica_Periodo without changing callers.
        /// </summary>
        public virtual ObjectResult<csp_Estadistica_Periodo_new_Result> csp_Estadistica_Periodo_new(Nullable<long> idSala, Nullable<int> mes, Nullable<int> anio, Nullable<int> mesF, string sGA)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(long));
    
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("anio", anio) :
                new ObjectParameter("anio", typeof(int));
    
            var mesFParameter = mesF.HasValue ?
                new ObjectParameter("MesF", mesF) :
                new ObjectParameter("MesF", typeof(int));
    
            var sGAParameter = sGA != null ?
                new ObjectParameter("SGA", sGA) :
                new ObjectParameter("SGA", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Estadistica_Periodo_new_Result>("csp_Estadistica_Periodo_new", idSalaParameter, mesParameter, anioParameter, mesFParameter, sGAParameter);
        }
    
        /// <summary>
        /// Report wrapper keyed by int idNumExpediente, which sends an int-typed NULL when the id
        /// is null. csp_rptAcuseAnexos and csp_rptAcuseAutoridades take the same key, so one id
        /// value can be passed to all three.
        /// </summary>
        public virtual ObjectResult<csp_rptAcuseActores_Result> csp_rptAcuseActores(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseActores_Result>("csp_rptAcuseActores", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rptAcuseAnexos_Result> csp_rptAcuseAnexos(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseAnexos_Result>("csp_rptAcuseAnexos", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rptAcuseAutoridades_Result> csp_rptAcuseAutoridades(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseAutoridades_Result>("csp_rptAcuseAutoridades", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// _new variant of csp_Buscar_Expediente_sala, with the same cadena and int idSala inputs
        /// in the same order.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_sala_new_Result> csp_Buscar_Expediente_sala_new(string cadena, Nullable<int> idSala)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_sala_new_Result>("csp_Buscar_Expediente_sala_new", cadenaParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Same cadena and int idUsuario inputs as csp_Buscar_Expediente_proy; it returns
        /// csp_Buscar_Expediente_proy_new_Result rows.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_proy_new_Result> csp_Buscar_Expediente_proy_new(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_proy_new_Result>("csp_Buscar_Expediente_proy_new", cadenaParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// Area-keyed list with a long idArea. The underscore in Amparos_Ins separates
        /// csp_ListaAmparos_Ins_sala_new from csp_ListaAmparosIns_sala_new above, even though both
        /// take the same input.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparos_Ins_sala_new_Result> csp_ListaAmparos_Ins_sala_new(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_Ins_sala_new_Result>("csp_ListaAmparos_Ins_sala_new", idAreaParameter);
        }
    
        public virtual ObjectResult<csp_ListaAmparos_Ins_new_Result> csp_ListaAmparos_Ins_new(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_Ins_new_Result>("csp_ListaAmparos_Ins_new", idUsuarioParameter);
        }
    
        /// <summary>
        /// Parameterless, like csp_ListaAmparos_general_pend, but the two return different result
        /// types.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparos_general_pend_new_Result> csp_ListaAmparos_general_pend_new()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_general_pend_new_Result>("csp_ListaAmparos_general_pend_new");
        }
    
        public virtual ObjectResult<csp_ListaAmparos_general_res_new_Result> csp_ListaAmparos_general_res_new()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparos_general_res_new_Result>("csp_ListaAmparos_general_res_new");
        }
    
        /// <summary>
        /// The trailing 1 in csp_rptAcuseActores1 and the two wrappers after it is part of the
        /// procedure names. Each takes the same int idNumExpediente as its unnumbered version and
        /// returns its own numbered result type.
        /// </summary>
        public virtual ObjectResult<csp_rptAcuseActores1_Result> csp_rptAcuseActores1(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseActores1_Result>("csp_rptAcuseActores1", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rptAcuseAnexos1_Result> csp_rptAcuseAnexos1(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseAnexos1_Result>("csp_rptAcuseAnexos1", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rptAcuseAutoridades1_Result> csp_rptAcuseAutoridades1(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rptAcuseAutoridades1_Result>("csp_rptAcuseAutoridades1", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// csp_ListaPonentes_Sala_new has no underscore between Lista and Ponentes, unlike
        /// csp_Lista_Ponentes_Sala_new; both take an int idSala.
        /// </summary>
        public virtual ObjectResult<csp_ListaPonentes_Sala_new_Result> csp_ListaPonentes_Sala_new(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPonentes_Sala_new_Result>("csp_ListaPonentes_Sala_new", idSalaParameter);
        }
    
        /// <summary>
        /// csp_rpt_AcuseActores, csp_rpt_AcuseAnexos and csp_rpt_AcuseAutoridades form a third trio
        /// keyed by int idNumExpediente, separate from the csp_rptAcuse and csp_rptAcuse…1
        /// wrappers.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseActores_Result> csp_rpt_AcuseActores(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseActores_Result>("csp_rpt_AcuseActores", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rpt_AcuseAnexos_Result> csp_rpt_AcuseAnexos(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseAnexos_Result>("csp_rpt_AcuseAnexos", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rpt_AcuseAutoridades_Result> csp_rpt_AcuseAutoridades(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseAutoridades_Result>("csp_rpt_AcuseAutoridades", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// Takes idArea as int, whereas the ListaPrimeraIns and ListaSegundaIns area wrappers use
        /// long, so an area id stored as long must be narrowed to call this.
        /// </summary>
        public virtual ObjectResult<csp_ListaExpediente_Result> csp_ListaExpediente(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaExpediente_Result>("csp_ListaExpediente", idAreaParameter);
        }
    
        /// <summary>
        /// The trailing underscore in csp_Lista_Expediente_orb_ belongs to the name in both the
        /// method and the string, as it does in csp_Lista_Expediente_ord_ and
        /// csp_Lista_Expedientev2_ next.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Expediente_orb__Result> csp_Lista_Expediente_orb_(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expediente_orb__Result>("csp_Lista_Expediente_orb_", idAreaParameter);
        }
    
        public virtual ObjectResult<csp_Lista_Expediente_ord__Result> csp_Lista_Expediente_ord_(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expediente_ord__Result>("csp_Lista_Expediente_ord_", idAreaParameter);
        }
    
        public virtual ObjectResult<csp_Lista_Expedientev2__Result> csp_Lista_Expedientev2_(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expedientev2__Result>("csp_Lista_Expedientev2_", idAreaParameter);
        }
    
        /// <summary>
        /// Adds a nullable DateTime sent as Fecha. The full DateTime, including its time part, is
        /// bound, so a caller wanting a whole day should clear the time first if the procedure
        /// compares values exactly.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Expedientever2_Result> csp_Lista_Expedientever2(Nullable<int> idArea, Nullable<System.DateTime> fecha)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            // typeof(System.DateTime) gives the NULL a date type when fecha is absent; for
            // example, (4, null) sends idArea 4 and a DateTime-typed NULL.
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expedientever2_Result>("csp_Lista_Expedientever2", idAreaParameter, fechaParameter);
        }
    
        /// <summary>
        /// The parameter string is idNumexpediente with a lower-case e, unlike idNumExpediente
        /// elsewhere. It must match this procedure's own parameter, so it should not be changed to
        /// look like the others.
        /// </summary>
        public virtual ObjectResult<csp_AnexosExpedientes_Result> csp_AnexosExpedientes(Nullable<int> idNumexpediente)
        {
            var idNumexpedienteParameter = idNumexpediente.HasValue ?
                new ObjectParameter("idNumexpediente", idNumexpediente) :
                new ObjectParameter("idNumexpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AnexosExpedientes_Result>("csp_AnexosExpedientes", idNumexpedienteParameter);
        }
    
        /// <summary>
        /// Takes no input, so ExecuteFunction receives only the name, and nothing the caller knows
        /// narrows the rows returned.
        /// </summary>
        public virtual ObjectResult<csp_Indicadores_Oficialia_Result> csp_Indicadores_Oficialia()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Indicadores_Oficialia_Result>("csp_Indicadores_Oficialia");
        }
    
        /// <summary>
        /// The parameter string is idNumExhrto, matching the C# argument, while
        /// csp_rpt_AcuseExhorto next uses idNumExhorto. Each string belongs to its own procedure,
        /// so both must stay as they are.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseAnexos_Exhorto_Result> csp_rpt_AcuseAnexos_Exhorto(Nullable<int> idNumExhrto)
        {
            var idNumExhrtoParameter = idNumExhrto.HasValue ?
                new ObjectParameter("idNumExhrto", idNumExhrto) :
                new ObjectParameter("idNumExhrto", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseAnexos_Exhorto_Result>("csp_rpt_AcuseAnexos_Exhorto", idNumExhrtoParameter);
        }
    
        public virtual ObjectResult<csp_rpt_AcuseExhorto_Result> csp_rpt_AcuseExhorto(Nullable<int> idNumExhorto)
        {
            var idNumExhortoParameter = idNumExhorto.HasValue ?
                new ObjectParameter("idNumExhorto", idNumExhorto) :
                new ObjectParameter("idNumExhorto", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseExhorto_Result>("csp_rpt_AcuseExhorto", idNumExhortoParameter);
        }
    
        /// <summary>
        /// Keyed by int idExpediente rather than idNumExpediente. This layer treats the two names
        /// as different inputs, and the caller must supply the one this procedure expects.
        /// </summary>
        public virtual ObjectResult<csp_bit_Expediente_Result> csp_bit_Expediente(Nullable<int> idExpediente)
        {
            var idExpedienteParameter = idExpediente.HasValue ?
                new ObjectParameter("idExpediente", idExpediente) :
                new ObjectParameter("idExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_bit_Expediente_Result>("csp_bit_Expediente", idExpedienteParameter);
        }
    
        /// <summary>
        /// csp_AcuerdoActor, csp_AcuerdoAutoridad and csp_AcuerdoTercero each take a single int
        /// idAcuerdo, so one id can be passed to each to gather their rows for that value.
        /// </summary>
        public virtual ObjectResult<csp_AcuerdoActor_Result> csp_AcuerdoActor(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoActor_Result>("csp_AcuerdoActor", idAcuerdoParameter);
        }
    
        public virtual ObjectResult<csp_AcuerdoAutoridad_Result> csp_AcuerdoAutoridad(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoAutoridad_Result>("csp_AcuerdoAutoridad", idAcuerdoParameter);
        }
    
        /// <summary>
        /// Same int idExpediente key as csp_bit_Expediente, routed to csp_bit_ExpedienteUbicacion.
        /// </summary>
        public virtual ObjectResult<csp_bit_ExpedienteUbicacion_Result> csp_bit_ExpedienteUbicacion(Nullable<int> idExpediente)
        {
            var idExpedienteParameter = idExpediente.HasValue ?
                new ObjectParameter("idExpediente", idExpediente) :
                new ObjectParameter("idExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_bit_ExpedienteUbicacion_Result>("csp_bit_ExpedienteUbicacion", idExpedienteParameter);
        }
    
        /// <summary>
        /// Keyed by idAnexo, not by an expediente id; csp_ListaAcuerdos further down takes the same
        /// idAnexo input.
        /// </summary>
        public virtual ObjectResult<csp_Audiencias_Result> csp_Audiencias(Nullable<int> idAnexo)
        {
            var idAnexoParameter = idAnexo.HasValue ?
                new ObjectParameter("idAnexo", idAnexo) :
                new ObjectParameter("idAnexo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Audiencias_Result>("csp_Audiencias", idAnexoParameter);
        }
    
        /// <summary>
        /// Single int idNumExpediente sent to csp_InformacionExpedienteProy;
        /// csp_InformacionExpediente later has the same input and its own result type.
        /// </summary>
        public virtual ObjectResult<csp_InformacionExpedienteProy_Result> csp_InformacionExpedienteProy(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_InformacionExpedienteProy_Result>("csp_InformacionExpedienteProy", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// This wrapper does no serialization despite Json in its name; it returns
        /// csp_ObtenerAudienciasJson_Result rows materialized by EF and keyed by an int idSala.
        /// </summary>
        public virtual ObjectResult<csp_ObtenerAudienciasJson_Result> csp_ObtenerAudienciasJson(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtenerAudienciasJson_Result>("csp_ObtenerAudienciasJson", idSalaParameter);
        }
    
        /// <summary>
        /// _new version of the single-string search csp_Buscar_Expediente. Input and null handling
        /// are identical; only the procedure and result type change.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_new_Result> csp_Buscar_Expediente_new(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_new_Result>("csp_Buscar_Expediente_new", cadenaParameter);
        }
    
        public virtual ObjectResult<csp_Buscar_Expediente_Seg_proy_new_Result> csp_Buscar_Expediente_Seg_proy_new(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_Seg_proy_new_Result>("csp_Buscar_Expediente_Seg_proy_new", cadenaParameter, idUsuarioParameter);
        }
    
        public virtual ObjectResult<csp_Buscar_Expediente_seg_recAmp_new_Result> csp_Buscar_Expediente_seg_recAmp_new(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_seg_recAmp_new_Result>("csp_Buscar_Expediente_seg_recAmp_new", cadenaParameter);
        }
    
        /// <summary>
        /// Takes cadena then an int idUsuario, like the non-_new
        /// csp_Buscar_Expediente_seg_recAmp_proy; both inputs may be null independently.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Expediente_seg_recAmp_proy_new_Result> csp_Buscar_Expediente_seg_recAmp_proy_new(string cadena, Nullable<int> idUsuario)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Expediente_seg_recAmp_proy_new_Result>("csp_Buscar_Expediente_seg_recAmp_proy_new", cadenaParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// Three inputs: an int idUsuario and two DateTime values bound as FechaInico and
        /// FechaFinal. For example, (5, start, null) sends user 5, the start value and a
        /// DateTime-typed NULL for FechaFinal. The string FechaInico matches the C# argument and
        /// must stay as the procedure declares it.
        /// </summary>
        public virtual ObjectResult<csp_ObtenerFacturaPostal_Result> csp_ObtenerFacturaPostal(Nullable<int> idUsuario, Nullable<System.DateTime> fechaInico, Nullable<System.DateTime> fechaFinal)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            var fechaInicoParameter = fechaInico.HasValue ?
                new ObjectParameter("FechaInico", fechaInico) :
                new ObjectParameter("FechaInico", typeof(System.DateTime));
    
            var fechaFinalParameter = fechaFinal.HasValue ?
                new ObjectParameter("FechaFinal", fechaFinal) :
                new ObjectParameter("FechaFinal", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtenerFacturaPostal_Result>("csp_ObtenerFacturaPostal", idUsuarioParameter, fechaInicoParameter, fechaFinalParameter);
        }
    
        /// <summary>
        /// Takes the same int idNumExpediente key as csp_rpt_AcuseActores, csp_rpt_AcuseAnexos and
        /// csp_rpt_AcuseAutoridades.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseTerceros_Result> csp_rpt_AcuseTerceros(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseTerceros_Result>("csp_rpt_AcuseTerceros", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_AcuerdoTercero_Result> csp_AcuerdoTercero(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoTercero_Result>("csp_AcuerdoTercero", idAcuerdoParameter);
        }
    
        /// <summary>
        /// Keyed by int idExpediente. With null, an int-typed NULL is sent, and the row set is
        /// whatever csp_Lista_TOCAS returns for it.
        /// </summary>
        public virtual ObjectResult<csp_Lista_TOCAS_Result> csp_Lista_TOCAS(Nullable<int> idExpediente)
        {
            var idExpedienteParameter = idExpediente.HasValue ?
                new ObjectParameter("idExpediente", idExpediente) :
                new ObjectParameter("idExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_TOCAS_Result>("csp_Lista_TOCAS", idExpedienteParameter);
        }
    
        /// <summary>
        /// Two int inputs, idSala then idNumExpediente. csp_AcuerdosActuaria later adds idUsuario
        /// as a third, so the two are separate procedures, not overloads.
        /// </summary>
        public virtual ObjectResult<csp_AcuerdosExpActuaria_Result> csp_AcuerdosExpActuaria(Nullable<int> idSala, Nullable<int> idNumExpediente)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdosExpActuaria_Result>("csp_AcuerdosExpActuaria", idSalaParameter, idNumExpedienteParameter);
        }
    
        /// <summary>
        /// The only wrapper whose parameter string is a bare id typed long: passing 10 sends long
        /// 10, and null sends a long-typed NULL.
        /// </summary>
        public virtual ObjectResult<csp_Obtener_Usuario_Result> csp_Obtener_Usuario(Nullable<long> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Obtener_Usuario_Result>("csp_Obtener_Usuario", idParameter);
        }
    
        /// <summary>
        /// csp_BuscarExpediente has no underscore, unlike csp_Buscar_Expediente. This one sends a
        /// string under NumExpediente, the other under cadena.
        /// </summary>
        public virtual ObjectResult<csp_BuscarExpediente_Result> csp_BuscarExpediente(string numExpediente)
        {
            var numExpedienteParameter = numExpediente != null ?
                new ObjectParameter("NumExpediente", numExpediente) :
                new ObjectParameter("NumExpediente", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_BuscarExpediente_Result>("csp_BuscarExpediente", numExpedienteParameter);
        }
    
        /// <summary>
        /// Four int inputs in the order idNumExpediente, idParte, idEtapa, Consecutivo, each
        /// independently valued or NULL; csp_AnexosEtapa later takes the same four. For example,
        /// (100, 1, 2, 3) sends all four, while null for idEtapa sends an int-typed NULL in its
        /// place and the others keep their values.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseAnexos_Etapa_Result> csp_rpt_AcuseAnexos_Etapa(Nullable<int> idNumExpediente, Nullable<int> idParte, Nullable<int> idEtapa, Nullable<int> consecutivo)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            var idParteParameter = idParte.HasValue ?
                new ObjectParameter("idParte", idParte) :
                new ObjectParameter("idParte", typeof(int));
    
            var idEtapaParameter = idEtapa.HasValue ?
                new ObjectParameter("idEtapa", idEtapa) :
                new ObjectParameter("idEtapa", typeof(int));
    
            // Consecutivo is capitalised in the parameter string, although the argument is
            // consecutivo.
            var consecutivoParameter = consecutivo.HasValue ?
                new ObjectParameter("Consecutivo", consecutivo) :
                new ObjectParameter("Consecutivo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseAnexos_Etapa_Result>("csp_rpt_AcuseAnexos_Etapa", idNumExpedienteParameter, idParteParameter, idEtapaParameter, consecutivoParameter);
        }
    
        /// <summary>
        /// Keyed by int idCorrespondencia, and it is the only wrapper that takes this id.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseCorrespondencia_Result> csp_rpt_AcuseCorrespondencia(Nullable<int> idCorrespondencia)
        {
            var idCorrespondenciaParameter = idCorrespondencia.HasValue ?
                new ObjectParameter("idCorrespondencia", idCorrespondencia) :
                new ObjectParameter("idCorrespondencia", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseCorrespondencia_Result>("csp_rpt_AcuseCorrespondencia", idCorrespondenciaParameter);
        }
    
        /// <summary>
        /// csp_ListaAcuerdos (plural) takes idAnexo, while csp_ListaAcuerdo (singular) further down
        /// takes idAcuerdo; one letter changes both the procedure and the kind of id expected.
        /// </summary>
        public virtual ObjectResult<csp_ListaAcuerdos_Result> csp_ListaAcuerdos(Nullable<int> idAnexo)
        {
            var idAnexoParameter = idAnexo.HasValue ?
                new ObjectParameter("idAnexo", idAnexo) :
                new ObjectParameter("idAnexo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAcuerdos_Result>("csp_ListaAcuerdos", idAnexoParameter);
        }
    
        /// <summary>
        /// Single int idNumExpediente sent to csp_ListareasignacionExpediente; the lower-case r is
        /// part of the procedure name.
        /// </summary>
        public virtual ObjectResult<csp_ListareasignacionExpediente_Result> csp_ListareasignacionExpediente(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListareasignacionExpediente_Result>("csp_ListareasignacionExpediente", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_AcuerdoExterno_Result> csp_AcuerdoExterno(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoExterno_Result>("csp_AcuerdoExterno", idAcuerdoParameter);
        }
    
        public virtual ObjectResult<csp_ListaAcuerdo_Result> csp_ListaAcuerdo(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAcuerdo_Result>("csp_ListaAcuerdo", idAcuerdoParameter);
        }
    
        /// <summary>
        /// Keyed by int idPromocion. Most cuaderno wrappers that follow use a bare int id instead;
        /// csp_ListaCuadernoAmparoDirecto and csp_ListaCuadernoAmparoIndirecto take idPromocion
        /// plus idSala.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoAntecedentes_Result> csp_ListaCuadernoAntecedentes(Nullable<int> idPromocion)
        {
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoAntecedentes_Result>("csp_ListaCuadernoAntecedentes", idPromocionParameter);
        }
    
        /// <summary>
        /// The parameter string is a plain id typed int; the same name serves several cuaderno
        /// procedures, each of which reads it for itself.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoAuxiliar_Result> csp_ListaCuadernoAuxiliar(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoAuxiliar_Result>("csp_ListaCuadernoAuxiliar", idParameter);
        }
    
        /// <summary>
        /// Takes an int idSala. An id of 0 is sent as 0, not converted to NULL; only a null
        /// argument produces NULL.
        /// </summary>
        public virtual ObjectResult<csp_ListaExpedienteSSuperior_Result> csp_ListaExpedienteSSuperior(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaExpedienteSSuperior_Result>("csp_ListaExpedienteSSuperior", idSalaParameter);
        }
    
        /// <summary>
        /// Parameterless _new counterpart of csp_ListaSegundaIns_general_pendientes.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegundaIns_general_pendientes_new_Result> csp_ListaSegundaIns_general_pendientes_new()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_general_pendientes_new_Result>("csp_ListaSegundaIns_general_pendientes_new");
        }
    
        public virtual ObjectResult<csp_ListaDocumentosExpediente_Result> csp_ListaDocumentosExpediente(Nullable<int> idExpediente)
        {
            var idExpedienteParameter = idExpediente.HasValue ?
                new ObjectParameter("idExpediente", idExpediente) :
                new ObjectParameter("idExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaDocumentosExpediente_Result>("csp_ListaDocumentosExpediente", idExpedienteParameter);
        }
    
        /// <summary>
        /// Takes idPromocion then idSala, both int; for example, (12, null) sends idPromocion 12
        /// with an int-typed NULL for idSala.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoAmparoDirecto_Result> csp_ListaCuadernoAmparoDirecto(Nullable<int> idPromocion, Nullable<int> idSala)
        {
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoAmparoDirecto_Result>("csp_ListaCuadernoAmparoDirecto", idPromocionParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Same int idNumExpediente key as the other acuse reports;
        /// csp_rpt_AcusePresuntoResponsable next differs only in procedure and result type.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseAutoridadSustanciadora_Result> csp_rpt_AcuseAutoridadSustanciadora(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseAutoridadSustanciadora_Result>("csp_rpt_AcuseAutoridadSustanciadora", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_rpt_AcusePresuntoResponsable_Result> csp_rpt_AcusePresuntoResponsable(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcusePresuntoResponsable_Result>("csp_rpt_AcusePresuntoResponsable", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// The parameter string is idNumExp, shorter than idNumExpediente.
        /// csp_PresuntosresposablesExpediente, csp_ActoresExpediente and csp_TercerosExpedientes
        /// also use idNumExp, while csp_AutoridadesExpediente uses idNumExpediente.
        /// </summary>
        public virtual ObjectResult<csp_AutoridadSubstanciadoraExpediente_Result> csp_AutoridadSubstanciadoraExpediente(Nullable<int> idNumExp)
        {
            var idNumExpParameter = idNumExp.HasValue ?
                new ObjectParameter("idNumExp", idNumExp) :
                new ObjectParameter("idNumExp", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AutoridadSubstanciadoraExpediente_Result>("csp_AutoridadSubstanciadoraExpediente", idNumExpParameter);
        }
    
        public virtual ObjectResult<csp_PresuntosresposablesExpediente_Result> csp_PresuntosresposablesExpediente(Nullable<int> idNumExp)
        {
            var idNumExpParameter = idNumExp.HasValue ?
                new ObjectParameter("idNumExp", idNumExp) :
                new ObjectParameter("idNumExp", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_PresuntosresposablesExpediente_Result>("csp_PresuntosresposablesExpediente", idNumExpParameter);
        }
    
        /// <summary>
        /// This wrapper and csp_AcuerdoPresuntoResponsable next each take one int idAcuerdo, like
        /// csp_AcuerdoActor.
        /// </summary>
        public virtual ObjectResult<csp_AcuerdoAutoridadSubstanciadora_Result> csp_AcuerdoAutoridadSubstanciadora(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoAutoridadSubstanciadora_Result>("csp_AcuerdoAutoridadSubstanciadora", idAcuerdoParameter);
        }
    
        public virtual ObjectResult<csp_AcuerdoPresuntoResponsable_Result> csp_AcuerdoPresuntoResponsable(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoPresuntoResponsable_Result>("csp_AcuerdoPresuntoResponsable", idAcuerdoParameter);
        }
    
        /// <summary>
        /// Six int inputs in the order resueltas, idTipo, id, idPromocion, idProyectista, idSala,
        /// each valued or an int-typed NULL on its own. For example, (1, 2, null, null, 8, 3) sends
        /// resueltas 1, idTipo 2, idProyectista 8 and idSala 3, with NULLs for id and idPromocion.
        /// csp_ListaAmparosIndirectos takes the identical list.
        /// </summary>
        public virtual ObjectResult<csp_SentenciaInterlocutoria_Result> csp_SentenciaInterlocutoria(Nullable<int> resueltas, Nullable<int> idTipo, Nullable<int> id, Nullable<int> idPromocion, Nullable<int> idProyectista, Nullable<int> idSala)
        {
            var resueltasParameter = resueltas.HasValue ?
                new ObjectParameter("resueltas", resueltas) :
                new ObjectParameter("resueltas", typeof(int));
    
            var idTipoParameter = idTipo.HasValue ?
                new ObjectParameter("idTipo", idTipo) :
                new ObjectParameter("idTipo", typeof(int));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            var idProyectistaParameter = idProyectista.HasValue ?
                new ObjectParameter("idProyectista", idProyectista) :
                new ObjectParameter("idProyectista", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            // With six positional arguments of one type, a swapped pair at the call site still
            // compiles; named arguments at call sites guard against that.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_SentenciaInterlocutoria_Result>("csp_SentenciaInterlocutoria", resueltasParameter, idTipoParameter, idParameter, idPromocionParameter, idProyectistaParameter, idSalaParameter);
        }
    
        /// <summary>
        /// csp_ListaCuadernoInejecucion and csp_ListaCuadernoEjecucion next differ only by the In
        /// prefix, and both take a bare int id.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoInejecucion_Result> csp_ListaCuadernoInejecucion(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoInejecucion_Result>("csp_ListaCuadernoInejecucion", idParameter);
        }
    
        public virtual ObjectResult<csp_ListaCuadernoEjecucion_Result> csp_ListaCuadernoEjecucion(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoEjecucion_Result>("csp_ListaCuadernoEjecucion", idParameter);
        }
    
        /// <summary>
        /// One of the bare-id cuaderno lists; csp_ListaCuadernoAcumulacion_Result is specific to
        /// this procedure.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoAcumulacion_Result> csp_ListaCuadernoAcumulacion(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoAcumulacion_Result>("csp_ListaCuadernoAcumulacion", idParameter);
        }
    
        public virtual ObjectResult<csp_ListaCuadernoIncidenteNotif_Result> csp_ListaCuadernoIncidenteNotif(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoIncidenteNotif_Result>("csp_ListaCuadernoIncidenteNotif", idParameter);
        }
    
        /// <summary>
        /// The procedure name abbreviates to IncInterrup, while the DbSet above is
        /// CuadernoIncidenteInterrup; the wrapper name follows the procedure, not the set.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoIncInterrup_Result> csp_ListaCuadernoIncInterrup(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoIncInterrup_Result>("csp_ListaCuadernoIncInterrup", idParameter);
        }
    
        /// <summary>
        /// Five inputs: two DateTime bounds sent as FechaInicio and FechaFinal, then int idSala,
        /// idMesa and idProyectista. For example, (start, end, 2, null, null) sends both bounds and
        /// idSala 2, with int-typed NULLs for the last two. csp_ObtenerFacturaPostal spells its
        /// start parameter FechaInico instead.
        /// </summary>
        public virtual ObjectResult<csp_ObtenerNotificaciones_Result> csp_ObtenerNotificaciones(Nullable<System.DateTime> fechaInicio, Nullable<System.DateTime> fechaFinal, Nullable<int> idSala, Nullable<int> idMesa, Nullable<int> idProyectista)
        {
            var fechaInicioParameter = fechaInicio.HasValue ?
                new ObjectParameter("FechaInicio", fechaInicio) :
                new ObjectParameter("FechaInicio", typeof(System.DateTime));
    
            var fechaFinalParameter = fechaFinal.HasValue ?
                new ObjectParameter("FechaFinal", fechaFinal) :
                new ObjectParameter("FechaFinal", typeof(System.DateTime));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idMesaParameter = idMesa.HasValue ?
                new ObjectParameter("idMesa", idMesa) :
                new ObjectParameter("idMesa", typeof(int));
    
            var idProyectistaParameter = idProyectista.HasValue ?
                new ObjectParameter("idProyectista", idProyectista) :
                new ObjectParameter("idProyectista", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtenerNotificaciones_Result>("csp_ObtenerNotificaciones", fechaInicioParameter, fechaFinalParameter, idSalaParameter, idMesaParameter, idProyectistaParameter);
        }
    
        /// <summary>
        /// dia is a DateTime sent under lower-case dia and followed by an int idSala; the time part
        /// of dia is bound as given.
        /// </summary>
        public virtual ObjectResult<csp_ListaBoletin_Result> csp_ListaBoletin(Nullable<System.DateTime> dia, Nullable<int> idSala)
        {
            var diaParameter = dia.HasValue ?
                new ObjectParameter("dia", dia) :
                new ObjectParameter("dia", typeof(System.DateTime));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaBoletin_Result>("csp_ListaBoletin", diaParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Same idPromocion-then-idSala shape as csp_ListaCuadernoAmparoDirecto, bound to
        /// csp_ListaCuadernoAmparoIndirecto.
        /// </summary>
        public virtual ObjectResult<csp_ListaCuadernoAmparoIndirecto_Result> csp_ListaCuadernoAmparoIndirecto(Nullable<int> idPromocion, Nullable<int> idSala)
        {
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaCuadernoAmparoIndirecto_Result>("csp_ListaCuadernoAmparoIndirecto", idPromocionParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Identical six-int signature and parameter names to csp_SentenciaInterlocutoria, routed
        /// to csp_ListaAmparosIndirectos.
        /// </summary>
        public virtual ObjectResult<csp_ListaAmparosIndirectos_Result> csp_ListaAmparosIndirectos(Nullable<int> resueltas, Nullable<int> idTipo, Nullable<int> id, Nullable<int> idPromocion, Nullable<int> idProyectista, Nullable<int> idSala)
        {
            var resueltasParameter = resueltas.HasValue ?
                new ObjectParameter("resueltas", resueltas) :
                new ObjectParameter("resueltas", typeof(int));
    
            var idTipoParameter = idTipo.HasValue ?
                new ObjectParameter("idTipo", idTipo) :
                new ObjectParameter("idTipo", typeof(int));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            var idProyectistaParameter = idProyectista.HasValue ?
                new ObjectParameter("idProyectista", idProyectista) :
                new ObjectParameter("idProyectista", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAmparosIndirectos_Result>("csp_ListaAmparosIndirectos", resueltasParameter, idTipoParameter, idParameter, idPromocionParameter, idProyectistaParameter, idSalaParameter);
        }
    
        /// <summary>
        /// Single int id sent to csp_SesionesSS_Lista; csp_SentenciasSS_Lista later takes id plus
        /// idProyectista, idSala and idSesion.
        /// </summary>
        public virtual ObjectResult<csp_SesionesSS_Lista_Result> csp_SesionesSS_Lista(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_SesionesSS_Lista_Result>("csp_SesionesSS_Lista", idParameter);
        }
    
        /// <summary>
        /// One of several wrappers whose only input is an int idSala, with csp_ListaOficioActuario
        /// and csp_ListaOficioSpomexActuario next. The value is passed unchanged, so validating it
        /// is left to the caller or the procedure.
        /// </summary>
        public virtual ObjectResult<csp_MagistradoHabilitado_Result> csp_MagistradoHabilitado(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_MagistradoHabilitado_Result>("csp_MagistradoHabilitado", idSalaParameter);
        }
    
        public virtual ObjectResult<csp_ListaOficioActuario_Result> csp_ListaOficioActuario(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaOficioActuario_Result>("csp_ListaOficioActuario", idSalaParameter);
        }
    
        public virtual ObjectResult<csp_ListaOficioSpomexActuario_Result> csp_ListaOficioSpomexActuario(Nullable<int> idSala)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaOficioSpomexActuario_Result>("csp_ListaOficioSpomexActuario", idSalaParameter);
        }
    
        /// <summary>
        /// The underscore-separated Primera_Ins_new makes this a different procedure from
        /// csp_ListaPrimeraIns; it takes a long idUsuario.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimera_Ins_new_Result> csp_ListaPrimera_Ins_new(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimera_Ins_new_Result>("csp_ListaPrimera_Ins_new", idUsuarioParameter);
        }
    
        /// <summary>
        /// The element type ends in _Result2, not _Result, so code consuming these rows must
        /// reference csp_ListaPrimeraIns_area_new_Result2.
        /// </summary>
        public virtual ObjectResult<csp_ListaPrimeraIns_area_new_Result2> csp_ListaPrimeraIns_area_new(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaPrimeraIns_area_new_Result2>("csp_ListaPrimeraIns_area_new", idAreaParameter);
        }
    
        /// <summary>
        /// Takes a long idArea and returns typed rows, unlike csp_ListaSegundaIns_area_new, which
        /// returns an int.
        /// </summary>
        public virtual ObjectResult<csp_ListaSegunda_Ins_area_new_Result> csp_ListaSegunda_Ins_area_new(Nullable<long> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegunda_Ins_area_new_Result>("csp_ListaSegunda_Ins_area_new", idAreaParameter);
        }
    
        public virtual ObjectResult<csp_ListaSegunda_Ins_new_Result> csp_ListaSegunda_Ins_new(Nullable<long> idUsuario)
        {
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegunda_Ins_new_Result>("csp_ListaSegunda_Ins_new", idUsuarioParameter);
        }
    
        /// <summary>
        /// Four int inputs in the order id, idProyectista, idSala, idSesion, each optional; for
        /// example, (null, null, 2, 5) sends idSala 2 and idSesion 5, with NULL for the rest.
        /// </summary>
        public virtual ObjectResult<csp_SentenciasSS_Lista_Result> csp_SentenciasSS_Lista(Nullable<int> id, Nullable<int> idProyectista, Nullable<int> idSala, Nullable<int> idSesion)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var idProyectistaParameter = idProyectista.HasValue ?
                new ObjectParameter("idProyectista", idProyectista) :
                new ObjectParameter("idProyectista", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idSesionParameter = idSesion.HasValue ?
                new ObjectParameter("idSesion", idSesion) :
                new ObjectParameter("idSesion", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_SentenciasSS_Lista_Result>("csp_SentenciasSS_Lista", idParameter, idProyectistaParameter, idSalaParameter, idSesionParameter);
        }
    
        /// <summary>
        /// Takes idSala, idNumExpediente and idUsuario, all int and in that order; the first two
        /// match csp_AcuerdosExpActuaria.
        /// </summary>
        public virtual ObjectResult<csp_AcuerdosActuaria_Result> csp_AcuerdosActuaria(Nullable<int> idSala, Nullable<int> idNumExpediente, Nullable<int> idUsuario)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            var idUsuarioParameter = idUsuario.HasValue ?
                new ObjectParameter("idUsuario", idUsuario) :
                new ObjectParameter("idUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdosActuaria_Result>("csp_AcuerdosActuaria", idSalaParameter, idNumExpedienteParameter, idUsuarioParameter);
        }
    
        /// <summary>
        /// A null idNumExp is sent as an int-typed NULL rather than omitted, because each wrapper
        /// in this class passes every one of its parameters on every call.
        /// </summary>
        public virtual ObjectResult<csp_ActoresExpediente_Result> csp_ActoresExpediente(Nullable<int> idNumExp)
        {
            var idNumExpParameter = idNumExp.HasValue ?
                new ObjectParameter("idNumExp", idNumExp) :
                new ObjectParameter("idNumExp", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ActoresExpediente_Result>("csp_ActoresExpediente", idNumExpParameter);
        }
    
        public virtual ObjectResult<csp_AutoridadesExpediente_Result> csp_AutoridadesExpediente(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AutoridadesExpediente_Result>("csp_AutoridadesExpediente", idNumExpedienteParameter);
        }
    
        public virtual ObjectResult<csp_TercerosExpedientes_Result> csp_TercerosExpedientes(Nullable<int> idNumExp)
        {
            var idNumExpParameter = idNumExp.HasValue ?
                new ObjectParameter("idNumExp", idNumExp) :
                new ObjectParameter("idNumExp", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_TercerosExpedientes_Result>("csp_TercerosExpedientes", idNumExpParameter);
        }
    
        /// <summary>
        /// Three int inputs: idTipo, idAcuerdo and id, each nullable on its own; for example, (1,
        /// 20, null) sends idTipo 1, idAcuerdo 20 and an int-typed NULL id.
        /// </summary>
        public virtual ObjectResult<csp_NotificacionProgramacion_Result> csp_NotificacionProgramacion(Nullable<int> idTipo, Nullable<int> idAcuerdo, Nullable<int> id)
        {
            var idTipoParameter = idTipo.HasValue ?
                new ObjectParameter("idTipo", idTipo) :
                new ObjectParameter("idTipo", typeof(int));
    
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_NotificacionProgramacion_Result>("csp_NotificacionProgramacion", idTipoParameter, idAcuerdoParameter, idParameter);
        }
    
        /// <summary>
        /// The parameter string idTipoPArte has a capital A in the middle, matching the C#
        /// argument, and it must stay exactly as the procedure declares it.
        /// </summary>
        public virtual ObjectResult<csp_ObtenerDatosComparecencia_Result> csp_ObtenerDatosComparecencia(Nullable<int> idAcuerdo, Nullable<int> idTipoPArte, Nullable<int> idParte)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            var idTipoPArteParameter = idTipoPArte.HasValue ?
                new ObjectParameter("idTipoPArte", idTipoPArte) :
                new ObjectParameter("idTipoPArte", typeof(int));
    
            var idParteParameter = idParte.HasValue ?
                new ObjectParameter("idParte", idParte) :
                new ObjectParameter("idParte", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtenerDatosComparecencia_Result>("csp_ObtenerDatosComparecencia", idAcuerdoParameter, idTipoPArteParameter, idParteParameter);
        }
    
        public virtual ObjectResult<csp_AcuerdoCertificacion_Result> csp_AcuerdoCertificacion(Nullable<int> idAcuerdo)
        {
            var idAcuerdoParameter = idAcuerdo.HasValue ?
                new ObjectParameter("idAcuerdo", idAcuerdo) :
                new ObjectParameter("idAcuerdo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AcuerdoCertificacion_Result>("csp_AcuerdoCertificacion", idAcuerdoParameter);
        }
    
        /// <summary>
        /// Takes the same Usuario and Contrasena strings as the csp_Login wrappers but calls an
        /// sp_-prefixed procedure; the login wrapper a caller picks decides both the procedure and
        /// the row shape returned.
        /// </summary>
        public virtual ObjectResult<sp_Login_Result> sp_Login(string usuario, string contrasena)
        {
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var contrasenaParameter = contrasena != null ?
                new ObjectParameter("Contrasena", contrasena) :
                new ObjectParameter("Contrasena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Login_Result>("sp_Login", usuarioParameter, contrasenaParameter);
        }
    
        /// <summary>
        /// This has the same shape as csp_Login_velvara, against the sp_ procedure.
        /// </summary>
        public virtual ObjectResult<sp_Login_velvara_Result> sp_Login_velvara(string usuario, string contrasena)
        {
            // Each credential is converted on its own, so a null user name with a non-null
            // password sends one string-typed NULL and one value.
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var contrasenaParameter = contrasena != null ?
                new ObjectParameter("Contrasena", contrasena) :
                new ObjectParameter("Contrasena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Login_velvara_Result>("sp_Login_velvara", usuarioParameter, contrasenaParameter);
        }
    
        /// <summary>
        /// csp_Lista_Expediente, with an underscore, takes an int idArea like csp_ListaExpediente,
        /// but the two are separate procedures.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Expediente_Result> csp_Lista_Expediente(Nullable<int> idArea)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expediente_Result>("csp_Lista_Expediente", idAreaParameter);
        }
    
        /// <summary>
        /// Two DateTime bounds sent as FechaI and FechaF, then an int idArea; for example, (start,
        /// null, 3) sends the start value, a DateTime-typed NULL end and idArea 3.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Expediente_Fecha_Result> csp_Lista_Expediente_Fecha(Nullable<System.DateTime> fechaI, Nullable<System.DateTime> fechaF, Nullable<int> idArea)
        {
            var fechaIParameter = fechaI.HasValue ?
                new ObjectParameter("FechaI", fechaI) :
                new ObjectParameter("FechaI", typeof(System.DateTime));
    
            var fechaFParameter = fechaF.HasValue ?
                new ObjectParameter("FechaF", fechaF) :
                new ObjectParameter("FechaF", typeof(System.DateTime));
    
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expediente_Fecha_Result>("csp_Lista_Expediente_Fecha", fechaIParameter, fechaFParameter, idAreaParameter);
        }
    
        public virtual ObjectResult<csp_ListaSegundaIns_general_cerrados_new_Result> csp_ListaSegundaIns_general_cerrados_new()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaSegundaIns_general_cerrados_new_Result>("csp_ListaSegundaIns_general_cerrados_new");
        }
    
        /// <summary>
        /// Two int inputs, idAbogado then idExpediente, and either can be NULL on its own.
        /// </summary>
        public virtual ObjectResult<csp_ListaAbogadosExpedientes_Result> csp_ListaAbogadosExpedientes(Nullable<int> idAbogado, Nullable<int> idExpediente)
        {
            var idAbogadoParameter = idAbogado.HasValue ?
                new ObjectParameter("idAbogado", idAbogado) :
                new ObjectParameter("idAbogado", typeof(int));
    
            var idExpedienteParameter = idExpediente.HasValue ?
                new ObjectParameter("idExpediente", idExpediente) :
                new ObjectParameter("idExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAbogadosExpedientes_Result>("csp_ListaAbogadosExpedientes", idAbogadoParameter, idExpedienteParameter);
        }
    
        /// <summary>
        /// Free-text search plus a nullable bool sent as Activo. A null activo binds a bool-typed
        /// NULL rather than false, so true, false and NULL are three distinct inputs to the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<csp_ListaBuscarAbogados_Result> csp_ListaBuscarAbogados(string texto, Nullable<bool> activo)
        {
            var textoParameter = texto != null ?
                new ObjectParameter("Texto", texto) :
                new ObjectParameter("Texto", typeof(string));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaBuscarAbogados_Result>("csp_ListaBuscarAbogados", textoParameter, activoParameter);
        }
    
        /// <summary>
        /// Pairs an int idAbogado with the same Activo flag; csp_ListaDelegados and
        /// csp_ListaActorJL repeat this id-plus-flag shape.
        /// </summary>
        public virtual ObjectResult<csp_ListaAbogados_Result> csp_ListaAbogados(Nullable<int> idAbogado, Nullable<bool> activo)
        {
            var idAbogadoParameter = idAbogado.HasValue ?
                new ObjectParameter("idAbogado", idAbogado) :
                new ObjectParameter("idAbogado", typeof(int));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaAbogados_Result>("csp_ListaAbogados", idAbogadoParameter, activoParameter);
        }
    
        /// <summary>
        /// Sends only idAbogado, while csp_ListaAbogadosExpedientes also sends idExpediente.
        /// </summary>
        public virtual ObjectResult<csp_ListaExpedientesAbogados_Result> csp_ListaExpedientesAbogados(Nullable<int> idAbogado)
        {
            var idAbogadoParameter = idAbogado.HasValue ?
                new ObjectParameter("idAbogado", idAbogado) :
                new ObjectParameter("idAbogado", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaExpedientesAbogados_Result>("csp_ListaExpedientesAbogados", idAbogadoParameter);
        }
    
        public virtual ObjectResult<csp_Abogado_ObtenerPorID_Result> csp_Abogado_ObtenerPorID(Nullable<int> idAbogado)
        {
            var idAbogadoParameter = idAbogado.HasValue ?
                new ObjectParameter("idAbogado", idAbogado) :
                new ObjectParameter("idAbogado", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Abogado_ObtenerPorID_Result>("csp_Abogado_ObtenerPorID", idAbogadoParameter);
        }
    
        /// <summary>
        /// Same four int inputs and names as csp_rpt_AcuseAnexos_Etapa, including the capitalised
        /// Consecutivo, but returns csp_AnexosEtapa_Result rows.
        /// </summary>
        public virtual ObjectResult<csp_AnexosEtapa_Result> csp_AnexosEtapa(Nullable<int> idNumExpediente, Nullable<int> idParte, Nullable<int> idEtapa, Nullable<int> consecutivo)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            var idParteParameter = idParte.HasValue ?
                new ObjectParameter("idParte", idParte) :
                new ObjectParameter("idParte", typeof(int));
    
            var idEtapaParameter = idEtapa.HasValue ?
                new ObjectParameter("idEtapa", idEtapa) :
                new ObjectParameter("idEtapa", typeof(int));
    
            var consecutivoParameter = consecutivo.HasValue ?
                new ObjectParameter("Consecutivo", consecutivo) :
                new ObjectParameter("Consecutivo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_AnexosEtapa_Result>("csp_AnexosEtapa", idNumExpedienteParameter, idParteParameter, idEtapaParameter, consecutivoParameter);
        }
    
        /// <summary>
        /// Takes an int idArea, an int Mesa and a DateTime Fecha, in that order;
        /// csp_Lista_ExpedienteMesaSuperior next has the identical three-input shape.
        /// </summary>
        public virtual ObjectResult<csp_Lista_ExpedienteMesa_Result> csp_Lista_ExpedienteMesa(Nullable<int> idArea, Nullable<int> mesa, Nullable<System.DateTime> fecha)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            // The argument mesa is sent under Mesa with a capital M.
            var mesaParameter = mesa.HasValue ?
                new ObjectParameter("Mesa", mesa) :
                new ObjectParameter("Mesa", typeof(int));
    
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_ExpedienteMesa_Result>("csp_Lista_ExpedienteMesa", idAreaParameter, mesaParameter, fechaParameter);
        }
    
        public virtual ObjectResult<csp_Lista_ExpedienteMesaSuperior_Result> csp_Lista_ExpedienteMesaSuperior(Nullable<int> idArea, Nullable<int> mesa, Nullable<System.DateTime> fecha)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            var mesaParameter = mesa.HasValue ?
                new ObjectParameter("Mesa", mesa) :
                new ObjectParameter("Mesa", typeof(int));
    
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_ExpedienteMesaSuperior_Result>("csp_Lista_ExpedienteMesaSuperior", idAreaParameter, mesaParameter, fechaParameter);
        }
    
        /// <summary>
        /// Counterpart of csp_InformacionExpedienteProy without the Proy suffix; both take one int
        /// idNumExpediente and return different row types.
        /// </summary>
        public virtual ObjectResult<csp_InformacionExpediente_Result> csp_InformacionExpediente(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_InformacionExpediente_Result>("csp_InformacionExpediente", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// Single int idDelegado, the same one-id shape as csp_Abogado_ObtenerPorID.
        /// </summary>
        public virtual ObjectResult<csp_Delegado_ObtenerPorID_Result> csp_Delegado_ObtenerPorID(Nullable<int> idDelegado)
        {
            var idDelegadoParameter = idDelegado.HasValue ?
                new ObjectParameter("idDelegado", idDelegado) :
                new ObjectParameter("idDelegado", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Delegado_ObtenerPorID_Result>("csp_Delegado_ObtenerPorID", idDelegadoParameter);
        }
    
        /// <summary>
        /// Text-plus-Activo search like csp_ListaBuscarAbogados and csp_ListaBuscarActorJL; a null
        /// texto binds a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<csp_ListaBuscarDelegados_Result> csp_ListaBuscarDelegados(string texto, Nullable<bool> activo)
        {
            var textoParameter = texto != null ?
                new ObjectParameter("Texto", texto) :
                new ObjectParameter("Texto", typeof(string));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaBuscarDelegados_Result>("csp_ListaBuscarDelegados", textoParameter, activoParameter);
        }
    
        public virtual ObjectResult<csp_ListaDelegados_Result> csp_ListaDelegados(Nullable<int> idDelegado, Nullable<bool> activo)
        {
            var idDelegadoParameter = idDelegado.HasValue ?
                new ObjectParameter("idDelegado", idDelegado) :
                new ObjectParameter("idDelegado", typeof(int));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaDelegados_Result>("csp_ListaDelegados", idDelegadoParameter, activoParameter);
        }
    
        /// <summary>
        /// One int idPromocion; the same key also feeds csp_ListaCuadernoAntecedentes and the
        /// amparo cuaderno lists.
        /// </summary>
        public virtual ObjectResult<csp_ObtenerPromocion_Result> csp_ObtenerPromocion(Nullable<int> idPromocion)
        {
            var idPromocionParameter = idPromocion.HasValue ?
                new ObjectParameter("idPromocion", idPromocion) :
                new ObjectParameter("idPromocion", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtenerPromocion_Result>("csp_ObtenerPromocion", idPromocionParameter);
        }
    
        /// <summary>
        /// Keyed by int idNotificacion, and it is the only wrapper with this input.
        /// </summary>
        public virtual ObjectResult<csp_ListaNotificacion_Result> csp_ListaNotificacion(Nullable<int> idNotificacion)
        {
            var idNotificacionParameter = idNotificacion.HasValue ?
                new ObjectParameter("idNotificacion", idNotificacion) :
                new ObjectParameter("idNotificacion", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaNotificacion_Result>("csp_ListaNotificacion", idNotificacionParameter);
        }
    
        /// <summary>
        /// Takes an int idArea plus a DateTime Fecha, the same shape as csp_Lista_Expedientever2
        /// and csp_Lista_ExpedienteSuperior; ever2 and version2 name distinct procedures.
        /// </summary>
        public virtual ObjectResult<csp_Lista_Expedienteversion2_Result> csp_Lista_Expedienteversion2(Nullable<int> idArea, Nullable<System.DateTime> fecha)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_Expedienteversion2_Result>("csp_Lista_Expedienteversion2", idAreaParameter, fechaParameter);
        }
    
        public virtual ObjectResult<csp_Lista_ExpedienteSuperior_Result> csp_Lista_ExpedienteSuperior(Nullable<int> idArea, Nullable<System.DateTime> fecha)
        {
            var idAreaParameter = idArea.HasValue ?
                new ObjectParameter("idArea", idArea) :
                new ObjectParameter("idArea", typeof(int));
    
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Lista_ExpedienteSuperior_Result>("csp_Lista_ExpedienteSuperior", idAreaParameter, fechaParameter);
        }
    
        /// <summary>
        /// Keyed by int idNumExpediente like the other acuse reports, and like them it sends an
        /// int-typed NULL when the id is absent.
        /// </summary>
        public virtual ObjectResult<csp_rpt_AcuseExpediente_Result> csp_rpt_AcuseExpediente(Nullable<int> idNumExpediente)
        {
            var idNumExpedienteParameter = idNumExpediente.HasValue ?
                new ObjectParameter("idNumExpediente", idNumExpediente) :
                new ObjectParameter("idNumExpediente", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_AcuseExpediente_Result>("csp_rpt_AcuseExpediente", idNumExpedienteParameter);
        }
    
        /// <summary>
        /// idSala comes first here, before FechaI and FechaF, whereas csp_Lista_Expediente_Fecha
        /// puts FechaI and FechaF before idArea; arguments at call sites must follow each
        /// signature's own order.
        /// </summary>
        public virtual ObjectResult<csp_ListaBoletinNotificado_Result> csp_ListaBoletinNotificado(Nullable<int> idSala, Nullable<System.DateTime> fechaI, Nullable<System.DateTime> fechaF)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var fechaIParameter = fechaI.HasValue ?
                new ObjectParameter("FechaI", fechaI) :
                new ObjectParameter("FechaI", typeof(System.DateTime));
    
            var fechaFParameter = fechaF.HasValue ?
                new ObjectParameter("FechaF", fechaF) :
                new ObjectParameter("FechaF", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaBoletinNotificado_Result>("csp_ListaBoletinNotificado", idSalaParameter, fechaIParameter, fechaFParameter);
        }
    
        /// <summary>
        /// Takes an int idActorJL and a nullable Activo flag; a null activo is sent as a bool-typed
        /// NULL, which is distinct from false.
        /// </summary>
        public virtual ObjectResult<csp_ListaActorJL_Result> csp_ListaActorJL(Nullable<int> idActorJL, Nullable<bool> activo)
        {
            var idActorJLParameter = idActorJL.HasValue ?
                new ObjectParameter("idActorJL", idActorJL) :
                new ObjectParameter("idActorJL", typeof(int));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaActorJL_Result>("csp_ListaActorJL", idActorJLParameter, activoParameter);
        }
    
        public virtual ObjectResult<csp_ListaBuscarActorJL_Result> csp_ListaBuscarActorJL(string texto, Nullable<bool> activo)
        {
            var textoParameter = texto != null ?
                new ObjectParameter("Texto", texto) :
                new ObjectParameter("Texto", typeof(string));
    
            var activoParameter = activo.HasValue ?
                new ObjectParameter("Activo", activo) :
                new ObjectParameter("Activo", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaBuscarActorJL_Result>("csp_ListaBuscarActorJL", textoParameter, activoParameter);
        }
    
        /// <summary>
        /// Two int inputs, idSala then idMesa, sent to csp_ListaExpedienteMagistados.
        /// </summary>
        public virtual ObjectResult<csp_ListaExpedienteMagistados_Result> csp_ListaExpedienteMagistados(Nullable<int> idSala, Nullable<int> idMesa)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idMesaParameter = idMesa.HasValue ?
                new ObjectParameter("idMesa", idMesa) :
                new ObjectParameter("idMesa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaExpedienteMagistados_Result>("csp_ListaExpedienteMagistados", idSalaParameter, idMesaParameter);
        }
    
        /// <summary>
        /// The single input is named idAbogado both in C# and in the parameter string, although the
        /// procedure is csp_ActorJL_ObtenerPorID. The string must match what that procedure
        /// declares, so it has to stay even if callers rename the C# argument.
        /// </summary>
        public virtual ObjectResult<csp_ActorJL_ObtenerPorID_Result> csp_ActorJL_ObtenerPorID(Nullable<int> idAbogado)
        {
            var idAbogadoParameter = idAbogado.HasValue ?
                new ObjectParameter("idAbogado", idAbogado) :
                new ObjectParameter("idAbogado", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ActorJL_ObtenerPorID_Result>("csp_ActorJL_ObtenerPorID", idAbogadoParameter);
        }
    }
}
