namespace Reexpediciones.Models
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
    
        public virtual Dependencia Dependencia { get; set; }
    }
}
