/*
 * Holds one row of a session listing as plain auto-properties with no logic. Nullable types mark
 * columns that may hold no value, while Activo, FechaAlta, IdUsuarioAlta and the non-nullable ids
 * always carry one.
 */
namespace Reexpediciones.Models.Sala
{
    using System;
    using System.Collections.Generic;
    
    public partial class rptListaSesion
    {
        public Nullable<long> numero { get; set; }
        public int id { get; set; }
        public int idProyectista { get; set; }
        public string NumExpediente { get; set; }
        public string SentenciaRecurrida { get; set; }
        public string Observaciones { get; set; }
        public string RutaArchivo { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// FechaAlta and IdUsuarioAlta always have a value, but the modification and deletion
        /// stamps are nullable. Reading their Value without checking HasValue throws
        /// InvalidOperationException.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public string Proyectista { get; set; }
        /// <summary>
        /// idSala and idMagistrado are long while id and idProyectista are int, so copying them
        /// into an int needs an explicit cast.
        /// </summary>
        public long idSala { get; set; }
        public string Sala { get; set; }
        public long idMagistrado { get; set; }
        public string Magistrado { get; set; }
        public Nullable<System.DateTime> FechaSesion { get; set; }
        public string Resolucion { get; set; }
        public Nullable<int> seleccionado { get; set; }
        public Nullable<int> IdUsuarioAsigno { get; set; }
        public Nullable<System.DateTime> FechaAsigno { get; set; }
        /// <summary>
        /// integrante1, Magistrado1 and idRolInt1 form a group that parallels integrante2,
        /// Magistrado2 and idRolInt2. Each field is nullable on its own, so a group can be only
        /// partly filled.
        /// </summary>
        public Nullable<int> integrante1 { get; set; }
        public string Magistrado1 { get; set; }
        public Nullable<long> idRolInt1 { get; set; }
        public Nullable<int> integrante2 { get; set; }
        public string Magistrado2 { get; set; }
        public Nullable<long> idRolInt2 { get; set; }
        /// <summary>
        /// idSesion and Sesion can each be empty on their own, so one being set does not imply the
        /// other is.
        /// </summary>
        public Nullable<int> idSesion { get; set; }
        public string Sesion { get; set; }
        public Nullable<int> idRelacion { get; set; }
    }
}
