/*
 * Holds one record of seventeen settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_ListaUsuarios_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        public string Contrasena { get; set; }

        public string Nombre { get; set; }

        public long idArea { get; set; }

        public bool Activo { get; set; }

        public System.DateTime Fecha_Creacion { get; set; }

        /// <summary>
        /// Only Fecha_Creacion is non-nullable; the modification and deletion dates stay null until
        /// set.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Modif { get; set; }

        public Nullable<System.DateTime> Fecha_Elim { get; set; }

        public Nullable<long> idRol { get; set; }

        /// <summary>
        /// Names that repeat with a trailing digit (id, id1, id2; Nombre, Nombre1, Nombre2) are
        /// separate properties, so code must pick the one it means by exact name.
        /// </summary>
        public long id1 { get; set; }

        public string Nombre1 { get; set; }

        public string Descripcion { get; set; }

        public long id2 { get; set; }

        public string Nombre2 { get; set; }

        public Nullable<long> Encargado { get; set; }

        public string Nombre_Abreviado { get; set; }
    }
}
