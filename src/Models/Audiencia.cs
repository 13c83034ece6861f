namespace Reexpediciones.Models
{
    using System;
    
    public partial class Audiencia
    {
        public int id { get; set; }
        public int idAnexo { get; set; }
        public System.DateTime FechaAudiencia { get; set; }
        public string Observaciones { get; set; }
        public int idUsuarioAgrego { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
