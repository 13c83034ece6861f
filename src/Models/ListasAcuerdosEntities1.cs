/*
 * Contains the database-first Entity Framework context for the agreement-list database, with two
 * table sets and two stored-procedure wrappers. Both wrappers take an optional agreement date and
 * an optional sala number. Each turns these into ObjectParameters and runs the procedure through
 * the underlying ObjectContext. The result is an ObjectResult that can be enumerated once and must
 * be read before the context is disposed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Web;

namespace Reexpediciones.Models
{
    #region ListasAcuerdosEntities1 (Entity Framework Context)
    /// <summary>
    /// Contexto Entity Framework para la base de datos de listas de acuerdos.
    /// </summary>
    public class ListasAcuerdosEntities1 : DbContext
    {
        /// <summary>
        /// The connection string named ListasAcuerdosEntities1 must exist in the application
        /// config; otherwise constructing the context throws.
        /// </summary>
        public ListasAcuerdosEntities1()
            : base("name=ListasAcuerdosEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Blocks Code First model building, because the mapping comes from the designer model
            // referenced by the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<ListaAcuerdo2014> ListaAcuerdo2014 { get; set; }
        public virtual DbSet<SISEJ_ListaAcuerdos> SISEJ_ListaAcuerdos { get; set; }
    
        public virtual ObjectResult<sp_BOLObtieneListaFecha_Result> sp_BOLObtieneListaFecha(Nullable<System.DateTime> fechaAcuerdo, Nullable<int> sala)
        {
            // When a Nullable argument has no value, the parameter is still created with its CLR
            // type, so the procedure receives a typed NULL. For example, calling with fechaAcuerdo
            // null and sala 3 sends FechaAcuerdo as a NULL DateTime and Sala as 3.
            var fechaAcuerdoParameter = fechaAcuerdo.HasValue ?
                new ObjectParameter("FechaAcuerdo", fechaAcuerdo) :
                new ObjectParameter("FechaAcuerdo", typeof(System.DateTime));
    
            var salaParameter = sala.HasValue ?
                new ObjectParameter("Sala", sala) :
                new ObjectParameter("Sala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_BOLObtieneListaFecha_Result>("sp_BOLObtieneListaFecha", fechaAcuerdoParameter, salaParameter);
        }
    
        /// <summary>
        /// Takes the same two inputs and uses the same NULL handling as sp_BOLObtieneListaFecha,
        /// but calls a different procedure and materializes csp_ObtieneListaBoletin_Result rows.
        /// </summary>
        public virtual ObjectResult<csp_ObtieneListaBoletin_Result> csp_ObtieneListaBoletin(Nullable<System.DateTime> fechaAcuerdo, Nullable<int> sala)
        {
            var fechaAcuerdoParameter = fechaAcuerdo.HasValue ?
                new ObjectParameter("FechaAcuerdo", fechaAcuerdo) :
                new ObjectParameter("FechaAcuerdo", typeof(System.DateTime));
    
            var salaParameter = sala.HasValue ?
                new ObjectParameter("Sala", sala) :
                new ObjectParameter("Sala", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<csp_ObtieneListaBoletin_Result>("csp_ObtieneListaBoletin", fechaAcuerdoParameter, salaParameter);
        }
    }
    #endregion
}
