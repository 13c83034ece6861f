namespace Reexpediciones.Models
{
    using System;
    
    public partial class DocumentosSent
    {
        /// <summary>
        /// Ids here are long, unlike the int ids in DocumentosCriterios. Comparing them with int
        /// columns needs widening or an explicit cast.
        /// </summary>
        public long id { get; set; }
        public int idPromocion { get; set; }
        public int idTipoDoc { get; set; }
        public Nullable<int> idAnexo { get; set; }
        public string RutaRemota { get; set; }
        public string RutaRemotaPub { get; set; }
        public System.DateTime FechaAregado { get; set; }
        public long IdUsuarioAgregado { get; set; }
    }
}
