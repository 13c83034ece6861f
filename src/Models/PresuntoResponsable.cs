/*
 * Presunto responsable named within an expedient, with an active flag, required creation date and
 * user, and modification and deletion date and user that stay null until set.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class PresuntoResponsable
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
