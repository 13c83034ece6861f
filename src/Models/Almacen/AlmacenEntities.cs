/*
 * Exposes the warehouse tables as DbSet properties and wraps three stored procedures so callers
 * get typed result rows. The context reads its model and connection from the configuration entry
 * named AlmacenEntities. Each procedure wrapper builds one ObjectParameter per argument and then
 * runs the procedure through the underlying ObjectContext.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace Reexpediciones.Models.Almacen
{
    public class AlmacenEntities : DbContext
    {
        public AlmacenEntities()
            : base("name=AlmacenEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from code. Throwing
        /// UnintentionalCodeFirstException means the context works only when the named connection
        /// string supplies model metadata, so a plain connection string fails on first use.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Areas> Areas { get; set; }
        public virtual DbSet<Articulos> Articulos { get; set; }
        public virtual DbSet<DetalleEntrada> DetalleEntrada { get; set; }
        public virtual DbSet<DetalleSalida> DetalleSalida { get; set; }
        public virtual DbSet<Entrada> Entrada { get; set; }
        public virtual DbSet<Partidas> Partidas { get; set; }
        public virtual DbSet<Salida> Salida { get; set; }
        public virtual DbSet<Proveedores> Proveedores { get; set; }
        public virtual DbSet<DetalleSolicitudes> DetalleSolicitudes { get; set; }
        public virtual DbSet<Solicitud> Solicitud { get; set; }
    
        public virtual ObjectResult<sp_ExistenciaFecha_Result> sp_ExistenciaFecha(Nullable<System.DateTime> fecha, string cadena)
        {
            // A null argument still needs a typed parameter so the procedure receives a database
            // null. For example, sp_ExistenciaFecha(null, "abc") sends fecha as a null DateTime
            // and cadena as abc.
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("fecha", fecha) :
                new ObjectParameter("fecha", typeof(System.DateTime));
    
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            // ExecuteFunction runs the procedure when called and returns an ObjectResult that can
            // be enumerated only once, so a caller that reads it twice must first copy it into a
            // list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ExistenciaFecha_Result>("sp_ExistenciaFecha", fechaParameter, cadenaParameter);
        }
    
        public virtual ObjectResult<csp_DetalleSolicitudes_Result> csp_DetalleSolicitudes(string usuario, Nullable<int> idSolicitud)
        {
            // Parameter names are matched against the procedure's own parameter names, here
            // Usuario with a capital letter, so renaming either side breaks the call.
            var usuarioParameter = usuario != null ?
                new ObjectParameter("Usuario", usuario) :
                new ObjectParameter("Usuario", typeof(string));
    
            var idSolicitudParameter = idSolicitud.HasValue ?
                new ObjectParameter("idSolicitud", idSolicitud) :
                new ObjectParameter("idSolicitud", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_DetalleSolicitudes_Result>("csp_DetalleSolicitudes", usuarioParameter, idSolicitudParameter);
        }
    
        public virtual ObjectResult<sp_ExistenciaFecha_Id_Result> sp_ExistenciaFecha_Id(Nullable<System.DateTime> fecha, Nullable<int> id, string cadena)
        {
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("fecha", fecha) :
                new ObjectParameter("fecha", typeof(System.DateTime));
    
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var cadenaParameter = cadena != null ?
                new ObjectParameter("cadena", cadena) :
                new ObjectParameter("cadena", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ExistenciaFecha_Id_Result>("sp_ExistenciaFecha_Id", fechaParameter, idParameter, cadenaParameter);
        }
    }
}
