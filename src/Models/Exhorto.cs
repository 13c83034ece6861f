namespace Reexpediciones.Models
{
    using System;
    
    public partial class Exhorto
    {
        public int id { get; set; }
        public int Consecutivo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
