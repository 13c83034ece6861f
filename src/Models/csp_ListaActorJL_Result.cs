/*
 * Result row for an actor record with its own id and an idUsuario. It holds name parts, RFC, CURP,
 * contact data, a login usuario, Activo, and audit stamps named Modif and Baja.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_ListaActorJL_Result
    {
        public int id { get; set; }
        public int idUsuario { get; set; }
        public string nombre { get; set; }
        public string primerApellido { get; set; }
        public string segundoApellido { get; set; }
        public string RFC { get; set; }
        public string CURP { get; set; }
        /// <summary>
        /// tipoPersona is a plain int code here, not a description.
        /// </summary>
        public int tipoPersona { get; set; }
        public string correo { get; set; }
        public string domicilio { get; set; }
        public string telefono { get; set; }
        public string usuario { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
        /// <summary>
        /// NombreCompleto arrives alongside the separate name parts, so callers need not join them.
        /// </summary>
        public string NombreCompleto { get; set; }
    }
}
