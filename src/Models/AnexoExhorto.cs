namespace Reexpediciones.Models
{
    using System;
    
    public partial class AnexoExhorto
    {
        public int id { get; set; }
        public int idNumExhorto { get; set; }
        public int idTipoAnexo { get; set; }
        public int Consecutivo { get; set; }
        public int Cantidad { get; set; }
        public int Copias { get; set; }
        public System.DateTime FechaAnexo { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
