namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Contexto de la base de datos de criterios: criterios, sus precedentes, tesis y sesiones del comité.
    /// </summary>
    public partial class CriteriosEntities : DbContext
    {
        /// <summary>
        /// Reads the config entry named CriteriosEntities, which must be an EDMX metadata
        /// connection string. A missing entry fails at construction.
        /// </summary>
        public CriteriosEntities()
            : base("name=CriteriosEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the EDMX, not from code. Code-first model building throws here,
            // which happens when the context gets a plain connection string without model
            // metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Criterio> Criterio { get; set; }
        public virtual DbSet<DocumentosCriterios> DocumentosCriterios { get; set; }
        public virtual DbSet<Precedente_PrimeraInstancia> Precedente_PrimeraInstancia { get; set; }
        public virtual DbSet<Precedente_SalaSuperior> Precedente_SalaSuperior { get; set; }
        public virtual DbSet<Precedentes_Otros> Precedentes_Otros { get; set; }
        public virtual DbSet<Sesiones_Comite> Sesiones_Comite { get; set; }
        public virtual DbSet<Sesiones_Criterios> Sesiones_Criterios { get; set; }
        public virtual DbSet<TesisJurisprudencia> TesisJurisprudencia { get; set; }
    
        /// <summary>
        /// Each function import returns an ObjectResult that runs the procedure once and can be
        /// enumerated only a single time. Call ToList before reading it twice.
        /// </summary>
        public virtual ObjectResult<sp_ListaCriterios_Result> sp_ListaCriterios(Nullable<int> idSala, Nullable<int> idCriterio)
        {
            // A null argument is sent as a typed int parameter with no value, which reaches the
            // procedure as SQL NULL. Parameter names must match the function import's.
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idCriterioParameter = idCriterio.HasValue ?
                new ObjectParameter("idCriterio", idCriterio) :
                new ObjectParameter("idCriterio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListaCriterios_Result>("sp_ListaCriterios", idSalaParameter, idCriterioParameter);
        }
    
        public virtual ObjectResult<sp_ObtenerPrecedente_Otros_Result> sp_ObtenerPrecedente_Otros(Nullable<int> idCriterio)
        {
            var idCriterioParameter = idCriterio.HasValue ?
                new ObjectParameter("idCriterio", idCriterio) :
                new ObjectParameter("idCriterio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ObtenerPrecedente_Otros_Result>("sp_ObtenerPrecedente_Otros", idCriterioParameter);
        }
    
        public virtual ObjectResult<sp_ObtenerPrecedente_Primera_Result> sp_ObtenerPrecedente_Primera(Nullable<int> idCriterio)
        {
            var idCriterioParameter = idCriterio.HasValue ?
                new ObjectParameter("idCriterio", idCriterio) :
                new ObjectParameter("idCriterio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ObtenerPrecedente_Primera_Result>("sp_ObtenerPrecedente_Primera", idCriterioParameter);
        }
    
        public virtual ObjectResult<sp_ObtenerPrecedente_Superior_Result> sp_ObtenerPrecedente_Superior(Nullable<int> idCriterio)
        {
            var idCriterioParameter = idCriterio.HasValue ?
                new ObjectParameter("idCriterio", idCriterio) :
                new ObjectParameter("idCriterio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ObtenerPrecedente_Superior_Result>("sp_ObtenerPrecedente_Superior", idCriterioParameter);
        }
    
        public virtual ObjectResult<sp_ObtenerPrecedente_Tesis_Result> sp_ObtenerPrecedente_Tesis(Nullable<int> idCriterio)
        {
            var idCriterioParameter = idCriterio.HasValue ?
                new ObjectParameter("idCriterio", idCriterio) :
                new ObjectParameter("idCriterio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ObtenerPrecedente_Tesis_Result>("sp_ObtenerPrecedente_Tesis", idCriterioParameter);
        }
    
        /// <summary>
        /// The string passed to ExecuteFunction must match the function import name in the model,
        /// so the method cannot be renamed alone.
        /// </summary>
        public virtual ObjectResult<sp_ObterCriteriosAprobacion_Result> sp_ObterCriteriosAprobacion(Nullable<int> idSesion, Nullable<int> idSala)
        {
            var idSesionParameter = idSesion.HasValue ?
                new ObjectParameter("idSesion", idSesion) :
                new ObjectParameter("idSesion", typeof(int));
    
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ObterCriteriosAprobacion_Result>("sp_ObterCriteriosAprobacion", idSesionParameter, idSalaParameter);
        }
    }
}
