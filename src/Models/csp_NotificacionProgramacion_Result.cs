/*
 * A flat row tied to one idAcuerdo. It holds optional ids for parte, actor, autoridad, tercero and
 * externo, an optional idTipoNotificacion, three programmed-and-sent date pairs, effect dates, an
 * Activo flag and audit stamps.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_NotificacionProgramacion_Result
    {
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        /// <summary>
        /// Each party id is nullable independently, and nothing here requires exactly one of them
        /// to be set.
        /// </summary>
        public Nullable<int> idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public Nullable<int> idExterno { get; set; }
        public Nullable<int> idTipoNotificacion { get; set; }
        /// <summary>
        /// The numbered dates pair FechaProgramada1 with FechaEnvio1, and so on up to 3; all six
        /// are nullable.
        /// </summary>
        public Nullable<System.DateTime> FechaProgramada1 { get; set; }
        public Nullable<System.DateTime> FechaEnvio1 { get; set; }
        public Nullable<System.DateTime> FechaProgramada2 { get; set; }
        public Nullable<System.DateTime> FechaEnvio2 { get; set; }
        public Nullable<System.DateTime> FechaProgramada3 { get; set; }
        public Nullable<System.DateTime> FechaEnvio3 { get; set; }
        /// <summary>
        /// The programmed effect date is required, while the actual FechaEfecto may be null.
        /// </summary>
        public System.DateTime FechaEfectoProgramada { get; set; }
        public Nullable<System.DateTime> FechaEfecto { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
