/*
 * Holds one wide record of twenty-two settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_ObterCriteriosAprobacion_Result
    {
        public int id { get; set; }

        public int idProyectista { get; set; }

        public string Rubro { get; set; }

        public string Contenido { get; set; }

        /// <summary>
        /// Revisado is a nullable bool while Revisada is a plain bool, so they are separate values;
        /// testing Revisado needs == true, which treats null as false.
        /// </summary>
        public Nullable<bool> Revisado { get; set; }

        public bool Aprobado { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        /// <summary>
        /// The session values are non-nullable: unset, idSesion reads 0 and FechaSesion reads
        /// DateTime.MinValue.
        /// </summary>
        public int idSesion { get; set; }

        public string Sesion { get; set; }

        public string Tiposesion { get; set; }

        public System.DateTime FechaSesion { get; set; }

        public bool Revisada { get; set; }

        public string Proyectista { get; set; }

        public long idUsuario { get; set; }

        public string Sala { get; set; }

        public long idSala { get; set; }
    }
}
