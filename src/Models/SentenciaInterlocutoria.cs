/*
 * Plain data class for a ruling record with integer keys, a nullable resolution outcome and a
 * series of dates. It also has creation, modification and removal audit fields and a virtual
 * reference to a Promociones object. It has no constructor or logic.
 */
using Oware.Util;
using System;
using System.Data.Entity;
using System.Web.Mvc;

namespace Reexpediciones.Models
{
    public class SentenciaInterlocutoria
    {
        public int id { get; set; }
        public int idTipoSentencia { get; set; }
        public int idPromocion { get; set; }
        public int idProyectista { get; set; }
        public Nullable<int> SentidoResolucion { get; set; }
        /// <summary>
        /// These three dates are required and read DateTime.MinValue on a new instance, while the
        /// later-stage dates below are nullable and start null.
        /// </summary>
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public System.DateTime FechaEnvioProy { get; set; }
        public Nullable<System.DateTime> FechaReciboProy { get; set; }
        public Nullable<System.DateTime> FechaResolucion { get; set; }
        public Nullable<System.DateTime> FechaEventoresolucion { get; set; }
        public Nullable<int> idUsuarioSentencia { get; set; }
        /// <summary>
        /// Activo is a plain bool, so a new instance starts false until it is set.
        /// </summary>
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        /// <summary>
        /// The creation user id is required, while the modification and removal ids stay null until
        /// set.
        /// </summary>
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual Promociones Promociones { get; set; }
    }
}
