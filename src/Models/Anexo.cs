namespace Reexpediciones.Models
{
    using System;
    
    public partial class Anexo
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public int idTipoAnexo { get; set; }
        public int Consecutivo { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
