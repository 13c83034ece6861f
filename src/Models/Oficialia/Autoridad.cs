/*
 * Record of an authority with an optional dependency id, an active flag and audit fields: creation
 * date and user are required, while modification and deletion date and user are nullable and stay
 * null until set.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class Autoridad
    {
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public Nullable<int> IdDependencia { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
