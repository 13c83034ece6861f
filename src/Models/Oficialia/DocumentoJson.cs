/*
 * Record linking a document of a given type to an expedient id, with an optional annex id, two
 * remote path strings, and the user (long id) and date that added it.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class DocumentoJson
    {
        public long id { get; set; }
        public int idTipoDoc { get; set; }
        public int idNumExpediente { get; set; }
        public Nullable<int> idAnexo { get; set; }
        public string RutaRemota { get; set; }
        public string RutaRemotaPub { get; set; }
        public System.DateTime FechaAregado { get; set; }
        public long IdUsuarioAgregado { get; set; }
    }
}
