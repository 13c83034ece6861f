/*
 * Flat result row with no relationships. It carries name parts or RazonSocial, IdTipoPersona plus
 * a separate string TipoP, contact and audit fields, and current address, email and SintesisActor
 * text.
 */
namespace Reexpediciones.Models
{
    using System;
    
    
    public partial class csp_ActoresExpediente_Result
    {
        /// <summary>
        /// Id is Pascal case here, while idExpediente keeps the lower-case prefix. Code that maps
        /// by name must match each spelling.
        /// </summary>
        public int Id { get; set; }

        public int idExpediente { get; set; }

        public string Nombre { get; set; }

        public string ApellidoPaterno { get; set; }

        public string ApellidoMaterno { get; set; }

        public string RazonSocial { get; set; }

        public int IdTipoPersona { get; set; }

        public string Domicilio { get; set; }

        public string Telefono { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public string TipoP { get; set; }

        public string DomicilioActual { get; set; }

        public string CorreoActual { get; set; }

        public string SintesisActor { get; set; }
    }
}
