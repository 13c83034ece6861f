/*
 * Exposes RegistroEvento, Eventos and vw_PersonalEvento through the connection entry named
 * CapacitacionEntities.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Reexpediciones.Models.Capacitacion
{
    public class CapacitacionEntities : DbContext
    {
        public CapacitacionEntities()
            : base("name=CapacitacionEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the context works only with a connection string that carries
            // model metadata, so building a model from code fails on first use.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<RegistroEvento> RegistroEvento { get; set; }
        public virtual DbSet<Eventos> Eventos { get; set; }
        public virtual DbSet<vw_PersonalEvento> vw_PersonalEvento { get; set; }
    }
}
