/*
 * A flat row combining a sentencia's ids, sentido, dates and audit stamps. It then adds the
 * expediente id and number, the Quejoso, Proyectista and Sentido text, and a RutaRemota path.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_SentenciaInterlocutoria_Result
    {
        public int id { get; set; }
        public int idTipoSentencia { get; set; }
        public int idPromocion { get; set; }
        public int idProyectista { get; set; }
        /// <summary>
        /// SentidoResolucion is a nullable int while Sentido is text; they are separate members and
        /// nothing here links them.
        /// </summary>
        public Nullable<int> SentidoResolucion { get; set; }
        /// <summary>
        /// FechaTurno, FechaTermino and FechaEnvioProy are required, while FechaReciboProy,
        /// FechaResolucion and FechaEventoresolucion are nullable.
        /// </summary>
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public System.DateTime FechaEnvioProy { get; set; }
        public Nullable<System.DateTime> FechaReciboProy { get; set; }
        public Nullable<System.DateTime> FechaResolucion { get; set; }
        public Nullable<System.DateTime> FechaEventoresolucion { get; set; }
        public Nullable<int> idUsuarioSentencia { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public string Quejoso { get; set; }
        public string Proyectista { get; set; }
        public string RutaRemota { get; set; }
        public string Sentido { get; set; }

    }
}
