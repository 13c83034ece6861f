/*
 * Holds one Delegado with contact data, an Activo flag and audit stamps, plus a collection of
 * DelegadoExpediente links that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace Reexpediciones.Models
{
    public partial class Delegado
    {
        /// <summary>
        /// Starting the collection as an empty HashSet lets callers add links straight away without
        /// a null check; adding the same instance twice stores it once.
        /// </summary>
        public Delegado()
        {
            this.DelegadoExpediente = new HashSet<DelegadoExpediente>();
        }

        public int id { get; set; }
        public int idUsuario { get; set; }
        public string Dependencia { get; set; }
        public string NoOficio { get; set; }
        public System.DateTime FechaOficio { get; set; }
        public string Correo { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string usuario { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
    
        public virtual ICollection<DelegadoExpediente> DelegadoExpediente { get; set; }
    }
}
