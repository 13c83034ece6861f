namespace Reexpediciones.Models
{
    using System;
    
    public partial class AbogadoInstitucion
    {
        public int id { get; set; }
        public int idAbogado { get; set; }
        public string Institucion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
