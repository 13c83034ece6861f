namespace Reexpediciones.Models
{
    using System;
    
    public partial class ActorJLExpediente
    {
        public int id { get; set; }
        public int idActorJL { get; set; }
        public int idExpediente { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
