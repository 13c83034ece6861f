/*
 * A flat row holding a single Nombre tied to an idExpediente, with DomicilioActual and
 * CorreoActual text, an Activo flag and creation, modification and deletion stamps.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_PresuntosresposablesExpediente_Result
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        /// <summary>
        /// Only the creation stamps are required; the modification and deletion stamps are
        /// nullable.
        /// </summary>
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public string DomicilioActual { get; set; }
        public string CorreoActual { get; set; }
    }
}
