/*
 * Holds one record of nine settable values, the first nine names and types of sp_Login_Result,
 * with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_Login_velvara_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        public string Nombre_Usuario { get; set; }

        public long idArea { get; set; }

        /// <summary>
        /// The only nullable value here; idArea and idPermiso read 0 when unset.
        /// </summary>
        public Nullable<long> idRol { get; set; }

        public string Rol { get; set; }

        public long idPermiso { get; set; }

        public string Permiso { get; set; }

        public string Nombre_Abreviado { get; set; }
    }
}
