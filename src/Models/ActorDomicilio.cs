namespace Reexpediciones.Models
{
    using System;
    
    public partial class ActorDomicilio
    {
        public int id { get; set; }
        public int idActor { get; set; }
        public string Domicilio { get; set; }
        public string CorreoE { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
