/*
 * Holds the professional-licence data types and the database-first Entity Framework context that
 * reads them. Cedula is a plain holder of identity and contact fields and is not one of the
 * context's sets. CedulasProfEntities exposes five table sets and four stored-procedure wrappers.
 * Each wrapper turns its string argument into an ObjectParameter and runs the procedure through
 * the underlying ObjectContext. The results come back as an ObjectResult, which can be enumerated
 * once and must be read while the context is still open. Certificados is an entity linked to a
 * Usuarios record with an optional validity range.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using Datos = Reexpediciones.Models;

namespace Reexpediciones.Models
{
    #region BuscarCedula
    public class Cedula {
        public string Nombre { get; set; }
        public string ApPaterno { get; set; }
        public string ApMaterno { get; set; }        
        public string Direccion { get; set; }
        public string telefono { get; set; }
        public string CedulaProfesional { get; set; }
        public string CURP { get; set; }
        public string CorreoE { get; set; }
        public string CorreoO { get; set; }
        public Cedula()
        {
        }
    }
    #endregion
    #region CedulaProfesionales (Entity Framework Context)
    /// <summary>
    /// Contexto Entity Framework para la base de datos de Cedulas Profesionales.
    /// </summary>
    public class CedulasProfEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string with this exact name
        /// in the application config, and it throws if that string is missing.
        /// </summary>
        public CedulasProfEntities()
            : base("name=CedulasProfEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the designer mapping named in the connection string. Throwing
            // here stops Entity Framework from silently building a Code First model from these
            // classes.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<tb_Cedula_Profesional> tb_Cedula_Profesional { get; set; }
        public virtual DbSet<TipoDocumentos> TipoDocumentos { get; set; }
        public virtual DbSet<tb_usuarios> tb_usuarios { get; set; }
        public virtual DbSet<tb_defensoria_enlinea> tb_defensoria_enlinea { get; set; }
        public virtual DbSet<Documentos> Documentos { get; set; }
    
        public virtual ObjectResult<csp_Buscar_Cedula_Result> csp_Buscar_Cedula(string cadena)
        {
            // A null cadena still yields a parameter typed as string but without a value, so the
            // procedure receives a database NULL rather than a missing argument. For example,
            // csp_Buscar_Cedula("1234") sends Cadena = "1234".
            var cadenaParameter = cadena != null ?
                new ObjectParameter("Cadena", cadena) :
                new ObjectParameter("Cadena", typeof(string));
    
            // The name must match a function import in the model. Result columns are materialized
            // into csp_Buscar_Cedula_Result by name, and the rows are read only as the
            // ObjectResult is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Cedula_Result>("csp_Buscar_Cedula", cadenaParameter);
        }
    
        /// <summary>
        /// Uses the same null-to-typed-parameter pattern, but the parameter is called CedProf and
        /// the call targets the report procedure.
        /// </summary>
        public virtual ObjectResult<csp_rpt_CedulaProf_Result> csp_rpt_CedulaProf(string cedProf)
        {
            var cedProfParameter = cedProf != null ?
                new ObjectParameter("CedProf", cedProf) :
                new ObjectParameter("CedProf", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_rpt_CedulaProf_Result>("csp_rpt_CedulaProf", cedProfParameter);
        }
    
        /// <summary>
        /// This wrapper and csp_Buscar_Cedula_lista take the same Cadena input and differ only in
        /// the procedure they call and the result type they materialize.
        /// </summary>
        public virtual ObjectResult<csp_Buscar_Cedula_list_Result> csp_Buscar_Cedula_list(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("Cadena", cadena) :
                new ObjectParameter("Cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Cedula_list_Result>("csp_Buscar_Cedula_list", cadenaParameter);
        }
    
        public virtual ObjectResult<csp_Buscar_Cedula_lista_Result> csp_Buscar_Cedula_lista(string cadena)
        {
            var cadenaParameter = cadena != null ?
                new ObjectParameter("Cadena", cadena) :
                new ObjectParameter("Cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_Buscar_Cedula_lista_Result>("csp_Buscar_Cedula_lista", cadenaParameter);
        }
    }
    #endregion

    /// <summary>
    /// FechaInicio and FechaFinal are both nullable, so a certificate may have no start date, no
    /// end date, or neither.
    /// </summary>
    public class Certificados
    {
        public int id { get; set; }
        public long idUsuario { get; set; }
        public int Tipo { get; set; }
        public string Archivo { get; set; }
        public string Clave { get; set; }
        public string Contrasena { get; set; }
        public string Nombre { get; set; }
        public Nullable<System.DateTime> FechaInicio { get; set; }
        public Nullable<System.DateTime> FechaFinal { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Usuarios Usuarios { get; set; }

        public Certificados()
        {
        }
    }
}
