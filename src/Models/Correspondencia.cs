namespace Reexpediciones.Models
{
    using System;
    
    public partial class Correspondencia
    {
        public int id { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
