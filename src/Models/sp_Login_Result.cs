/*
 * Holds one wide record of thirty-two settable values with no logic of its own. Many names recur
 * with a trailing digit, and each such name is its own property with its own value.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_Login_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        public string Nombre_Usuario { get; set; }

        public long idArea { get; set; }

        public Nullable<long> idRol { get; set; }

        public string Rol { get; set; }

        public long idPermiso { get; set; }

        public string Permiso { get; set; }

        public string Nombre_Abreviado { get; set; }

        /// <summary>
        /// id1 to id5 sit beside id, and Usuario1, idArea1, idRol1 and idRol2 beside their
        /// unsuffixed names; reading the wrong one gives a different value, not an error.
        /// </summary>
        public long id1 { get; set; }

        public string Usuario1 { get; set; }

        public string Contrasena { get; set; }

        public string Nombre { get; set; }

        public long idArea1 { get; set; }

        public bool Activo { get; set; }

        /// <summary>
        /// Not nullable, unlike Fecha_Modif and Fecha_Elim, so an unset value reads
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime Fecha_Creacion { get; set; }

        public Nullable<System.DateTime> Fecha_Modif { get; set; }

        public Nullable<System.DateTime> Fecha_Elim { get; set; }

        public Nullable<long> idRol1 { get; set; }

        public long id2 { get; set; }

        public string Nombre1 { get; set; }

        public string Descripcion { get; set; }

        public long id3 { get; set; }

        public long idRol2 { get; set; }

        public long idPermiso1 { get; set; }

        public long id4 { get; set; }

        public string Nombre2 { get; set; }

        public string Descripcion1 { get; set; }

        public long id5 { get; set; }

        public string Nombre3 { get; set; }

        /// <summary>
        /// Null when unset, while the long ids read 0.
        /// </summary>
        public Nullable<long> Encargado { get; set; }

        public string Nombre_Abreviado1 { get; set; }
    }
}
