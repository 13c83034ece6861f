namespace Reexpediciones.Models
{
    using System;
    
    public partial class AutoridadDomicilio
    {
        public int id { get; set; }
        public int idAutoridad { get; set; }
        public string Domicilio { get; set; }
        public string Correo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
