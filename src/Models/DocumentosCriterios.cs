namespace Reexpediciones.Models
{
    using System;
    
    public partial class DocumentosCriterios
    {
        public int id { get; set; }
        /// <summary>
        /// Links a document to both a criterio and an expediente. Both ids are required ints.
        /// </summary>
        public int idCriterio { get; set; }
        public int idNumExpediente { get; set; }
        public int idTipoDoc { get; set; }
        public string RutaRemota { get; set; }
        public System.DateTime FechaAregado { get; set; }
        public int IdUsuarioAgregado { get; set; }
    }
}
