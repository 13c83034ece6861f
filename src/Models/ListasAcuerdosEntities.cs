namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Contexto de la base de datos de listas de acuerdos, que también guarda el padrón de proveedores.
    /// </summary>
    public partial class ListasAcuerdosEntities : DbContext
    {
        /// <summary>
        /// Uses the ListasAcuerdosEntities config entry, which must be an EDMX metadata connection
        /// string. A missing entry fails at construction.
        /// </summary>
        public ListasAcuerdosEntities()
            : base("name=ListasAcuerdosEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Database-first model. Code-first model building is blocked by throwing here.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Proveedores> Proveedores { get; set; }
        public virtual DbSet<Proveedores_Validacion> Proveedores_Validacion { get; set; }
        public virtual DbSet<Usuarios_Proveedores> Usuarios_Proveedores { get; set; }
    
        /// <summary>
        /// A null string goes as SQL NULL, but an empty string is sent as a value, so "" and null
        /// are not the same argument to the procedure.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Lista_sala_Result> csp_Buscar_Lista_sala(string cadena, Nullable<int> idSala)
        {
            // The parameter is named "Cadena" here and "cadena" in csp_Proveedores_Buscar. Each
            // must match its own function import.
            var cadenaParameter = cadena != null ?
                new ObjectParameter("Cadena", cadena) :
                new ObjectParameter("Cadena", typeof(string));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Lista_sala_Result>("csp_Buscar_Lista_sala", cadenaParameter, idSalaParameter);
        }
    
        public virtual ObjectResult<csp_Proveedores_Buscar_Result> csp_Proveedores_Buscar(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Proveedores_Buscar_Result>("csp_Proveedores_Buscar", cadenaParameter);
        }
    
        /// <summary>
        /// Takes no parameters. The whole result comes back in one ObjectResult, which can be read
        /// only once.
        /// </summary>
        public virtual ObjectResult<csp_Proveedores_List_Result> csp_Proveedores_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Proveedores_List_Result>("csp_Proveedores_List");
        }
    
        /// <summary>
        /// The Sel and Sel_Oficio imports take the same idProveedor and differ only in the
        /// procedure and result type.
        /// </summary>
        public virtual ObjectResult<csp_VELVARA_Proveedores_Sel_Result> csp_VELVARA_Proveedores_Sel(Nullable<int> idProveedor)
        {
            var idProveedorParameter = idProveedor.HasValue ?
                new ObjectParameter("idProveedor", idProveedor) :
                new ObjectParameter("idProveedor", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_VELVARA_Proveedores_Sel_Result>("csp_VELVARA_Proveedores_Sel", idProveedorParameter);
        }
    
        public virtual ObjectResult<csp_VELVARA_Proveedores_Sel_Oficio_Result> csp_VELVARA_Proveedores_Sel_Oficio(Nullable<int> idProveedor)
        {
            var idProveedorParameter = idProveedor.HasValue ?
                new ObjectParameter("idProveedor", idProveedor) :
                new ObjectParameter("idProveedor", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_VELVARA_Proveedores_Sel_Oficio_Result>("csp_VELVARA_Proveedores_Sel_Oficio", idProveedorParameter);
        }
    
        /// <summary>
        /// Both filters are passed together. A null id is sent as SQL NULL, not as zero.
        /// </summary>
        public virtual ObjectResult<csp_buscar_provedor_RFC_Result> csp_buscar_provedor_RFC(string rFC, Nullable<int> id)
        {
            var rFCParameter = rFC != null ?
                new ObjectParameter("RFC", rFC) :
                new ObjectParameter("RFC", typeof(string));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_buscar_provedor_RFC_Result>("csp_buscar_provedor_RFC", rFCParameter, idParameter);
        }
    
        /// <summary>
        /// Takes six filters, and any of them sent as null reaches the procedure as SQL NULL.
        /// Strings are only null-checked, so whitespace is passed as given.
        /// </summary>
        public virtual ObjectResult<sp_buscaLista_Result> sp_buscaLista(Nullable<int> sala, Nullable<System.DateTime> fechaI, Nullable<System.DateTime> fechaF, string actor, string autoridad, string expediente)
        {
            var salaParameter = sala.HasValue ?
                new ObjectParameter("Sala", sala) :
                new ObjectParameter("Sala", typeof(int));
    
            var fechaIParameter = fechaI.HasValue ?
                new ObjectParameter("FechaI", fechaI) :
                new ObjectParameter("FechaI", typeof(System.DateTime));
    
            var fechaFParameter = fechaF.HasValue ?
                new ObjectParameter("FechaF", fechaF) :
                new ObjectParameter("FechaF", typeof(System.DateTime));
    
            var actorParameter = actor != null ?
                new ObjectParameter("Actor", actor) :
                new ObjectParameter("Actor", typeof(string));
    
            var autoridadParameter = autoridad != null ?
                new ObjectParameter("Autoridad", autoridad) :
                new ObjectParameter("Autoridad", typeof(string));
    
            var expedienteParameter = expediente != null ?
                new ObjectParameter("Expediente", expediente) :
                new ObjectParameter("Expediente", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_buscaLista_Result>("sp_buscaLista", salaParameter, fechaIParameter, fechaFParameter, actorParameter, autoridadParameter, expedienteParameter);
        }
    
        /// <summary>
        /// Parameter names keep the function import's capitalisation (FechaLista, FechaLista_F).
        /// Changing them here breaks the match.
        /// </summary>
        public virtual ObjectResult<sp_buscaLista_Simple_mes_Result> sp_buscaLista_Simple_mes(Nullable<int> idSala, Nullable<System.DateTime> FechaLista, Nullable<System.DateTime> FechaLista_F)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var FechaListaParameter = FechaLista.HasValue ?
                new ObjectParameter("FechaLista", FechaLista) :
                new ObjectParameter("FechaLista", typeof(System.DateTime));
    
            var FechaLista_FParameter = FechaLista_F.HasValue ?
                new ObjectParameter("FechaLista_F", FechaLista_F) :
                new ObjectParameter("FechaLista_F", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_buscaLista_Simple_mes_Result>("sp_buscaLista_Simple_mes", idSalaParameter, FechaListaParameter, FechaLista_FParameter);
        }
    }
}
