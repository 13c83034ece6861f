namespace Reexpediciones.Models
{
    using System;
    
    public partial class AbogadoCorreo
    {
        public int id { get; set; }
        public int idAbogado { get; set; }
        public string CorreoElectronico { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
