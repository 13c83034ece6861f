/*
 * Describes one catalog entry for Exhorto records: description, active flag, audit dates and user
 * ids for creation, change and deletion, and the linked Exhorto collection.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class ProcedenciaExhorto
    {
        public ProcedenciaExhorto()
        {
            // An empty HashSet avoids null checks before adding Exhorto records.
            this.Exhorto = new HashSet<Exhorto>();
        }
    
        public int id { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual ICollection<Exhorto> Exhorto { get; set; }
    }
}
