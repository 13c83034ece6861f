namespace Reexpediciones.Models
{
    using System;
    
    public partial class AdministracionPublica
    {
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
