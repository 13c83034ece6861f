/*
 * Represents one Sesiones_Comite row with the same columns as SesionSalaSuperior: Sesion,
 * TipoSesion, FechaSesion, Revisada, Activo and the audit stamps. Its collection holds
 * Sesiones_Criterios rows, which pair the session with Criterio records rather than with
 * SentenciaSS rows.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;

    public partial class Sesiones_Comite
    {
        public Sesiones_Comite()
        {
            // The collection starts empty so that a new instance can take link rows without a null
            // check.
            this.Sesiones_Criterios = new HashSet<Sesiones_Criterios>();
        }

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

        public virtual ICollection<Sesiones_Criterios> Sesiones_Criterios { get; set; }
    }
}
