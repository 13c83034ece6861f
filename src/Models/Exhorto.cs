namespace Reexpediciones.Models
{
    using System;
    
    public partial class Exhorto
    {
        public int id { get; set; }
        /// <summary>
        /// Consecutivo is stored apart from the key id, so the two numbers need not match.
        /// </summary>
        public int Consecutivo { get; set; }
        public string NoJuicio { get; set; }
        public string Actor { get; set; }
        public int idProcedencia { get; set; }
        public string LugarProcedencia { get; set; }
        public string Dirigido { get; set; }
        public int CopiasOriginal { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
