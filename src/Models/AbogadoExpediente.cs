namespace Reexpediciones.Models
{
    using System;
    
    public partial class AbogadoExpediente
    {
        public int id { get; set; }
        public int idAbogado { get; set; }
        public int idExpediente { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
