/*
 * Defines two flat row classes made only of auto-properties. csp_SentenciasSS_Lista_Result is one
 * wide row combining a sentencia with its proyectista, sala, magistrado, two integrantes, session,
 * resolution and approval fields. csp_SesionesSS_Lista_Result is one session row with a
 * NumSentencias count.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_SentenciasSS_Lista_Result
    {
        /// <summary>
        /// A nullable long kept apart from id, so it may be null even though id, an int, always has
        /// a value.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public int id { get; set; }
        public int idProyectista { get; set; }
        public string NumExpediente { get; set; }
        public string SentenciaRecurrida { get; set; }
        public string Observaciones { get; set; }
        public string RutaArchivo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public string Proyectista { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        /// <summary>
        /// idSala and idMagistrado are long while idProyectista is int. The nullable member fields
        /// pair up as integrante1, Magistrado1 and idRolInt1, and as integrante2, Magistrado2 and
        /// idRolInt2.
        /// </summary>
        public long idMagistrado { get; set; }
        public string Magistrado { get; set; }
        public Nullable<System.DateTime> FechaSesion { get; set; }
        /// <summary>
        /// Nullable bool with three states (true, false and null), whereas the session row's
        /// Revisada is a plain bool with only two.
        /// </summary>
        public Nullable<bool> Revisada { get; set; }
        public string Resolucion { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so null or any integer can appear, not just two
        /// states.
        /// </summary>
        public Nullable<int> seleccionado { get; set; }
        public Nullable<int> IdUsuarioAsigno { get; set; }
        public Nullable<System.DateTime> FechaAsigno { get; set; }
        public Nullable<int> integrante1 { get; set; }
        public string Magistrado1 { get; set; }
        public Nullable<long> idRolInt1 { get; set; }
        public Nullable<int> integrante2 { get; set; }
        public string Magistrado2 { get; set; }
        public Nullable<long> idRolInt2 { get; set; }
        public Nullable<int> idSesion { get; set; }
        public string Sesion { get; set; }
        public Nullable<int> idRelacion { get; set; }
        public Nullable<int> idResolucion { get; set; }
        public string SentidoResolucion { get; set; }
        public Nullable<int> idAprobadoPor { get; set; }
        public string AprobadoPor { get; set; }
        public Nullable<int> SalaAprob { get; set; }
        public string SalaVoto { get; set; }
    }
    public class csp_SesionesSS_Lista_Result
    {
        public int id { get; set; }
        public string Sesion { get; set; }
        public int TipoSesion { get; set; }
        public System.DateTime FechaSesion { get; set; }
        public bool Revisada { get; set; }
        public bool Activo { get; set; }
        public int idUsuarioAlta { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<int> idUsuarioElim { get; set; }
        public Nullable<System.DateTime> FechaElim { get; set; }
        /// <summary>
        /// Nullable, so a session with no count reads as null rather than zero.
        /// </summary>
        public Nullable<int> NumSentencias { get; set; }
    }
}
