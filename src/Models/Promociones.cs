/*
 * Filing received for an expedient: stage, party and optional actor or authority ids, reception
 * date and who delivered it, nullable send and receipt dates at the sala, active flag and creation
 * audit.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Promociones
    {
        public int id { get; set; }
        public int idNumExpediente { get; set; }
        public int idEtapaProcesal { get; set; }
        public int idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
        public string PersonaEntrego { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaRececionSala { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    
        /// <summary>
        /// Declared virtual, so a derived proxy class can override it to load the related
        /// Expediente on access.
        /// </summary>
        public virtual Expediente Expediente { get; set; }
    }
}
