namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Contexto de la base de datos de citas en línea para la consulta de expedientes.
    /// </summary>
    public partial class CitasEnLineaEntities : DbContext
    {
        public CitasEnLineaEntities()
            : base("name=CitasEnLineaEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<CitasExpediente> CitasExpediente { get; set; }
        public virtual DbSet<HorarioExpediente> HorarioExpediente { get; set; }
        public virtual DbSet<Ubicacion> Ubicacion { get; set; }
    
        public virtual ObjectResult<csp_listaCitasExpedientes_Result> csp_listaCitasExpedientes(Nullable<int> idTipo)
        {
            var idTipoParameter = idTipo.HasValue ?
                new ObjectParameter("idTipo", idTipo) :
                new ObjectParameter("idTipo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_listaCitasExpedientes_Result>("csp_listaCitasExpedientes", idTipoParameter);
        }
    
        public virtual ObjectResult<csp_ListaExpedientePorSala_Result> csp_ListaExpedientePorSala(Nullable<int> idSala, Nullable<int> idTipo)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var idTipoParameter = idTipo.HasValue ?
                new ObjectParameter("idTipo", idTipo) :
                new ObjectParameter("idTipo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ListaExpedientePorSala_Result>("csp_ListaExpedientePorSala", idSalaParameter, idTipoParameter);
        }
    
        public virtual ObjectResult<csp_BuscarCitasExpedienteFecha_Result> csp_BuscarCitasExpedienteFecha(Nullable<System.DateTime> fecha)
        {
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_BuscarCitasExpedienteFecha_Result>("csp_BuscarCitasExpedienteFecha", fechaParameter);
        }
    
        public virtual ObjectResult<csp_BuscarCitasExpedienteFechaSala_Result> csp_BuscarCitasExpedienteFechaSala(Nullable<int> idSala, Nullable<System.DateTime> fecha)
        {
            var idSalaParameter = idSala.HasValue ?
                new ObjectParameter("idSala", idSala) :
                new ObjectParameter("idSala", typeof(int));
    
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_BuscarCitasExpedienteFechaSala_Result>("csp_BuscarCitasExpedienteFechaSala", idSalaParameter, fechaParameter);
        }
    
        public virtual ObjectResult<csp_InfoCitaExpediente_Result> csp_InfoCitaExpediente(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_InfoCitaExpediente_Result>("csp_InfoCitaExpediente", idParameter);
        }
    }
}
