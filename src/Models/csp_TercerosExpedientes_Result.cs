/*
 * A flat row for one tercero on an expediente. It holds split name fields and a RazonSocial, an
 * IdTipoPersona with its TipoP text, contact text, an Activo flag, audit stamps and
 * SintesisTercero.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_TercerosExpedientes_Result
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// The split name fields and RazonSocial sit side by side, and nothing here chooses between
        /// them by IdTipoPersona.
        /// </summary>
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
        public string SintesisTercero { get; set; }
    }
}
