namespace Reexpediciones.Models
{
    using System;
    
    public partial class Correspondencia
    {
        public int id { get; set; }
        public int idTipoDocumento { get; set; }
        public int idArea { get; set; }
        public string Remitente { get; set; }
        public string Destinatario { get; set; }
        public string Concepto { get; set; }
        public string NumOficio { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// FechaEnvioSala is nullable, so a record can exist before it is sent. FechaAlta and the
        /// creating user are always required.
        /// </summary>
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
