/*
 * Pairs one Sesiones_Comite with one Criterio, holding their ids in idSesion and idCriterio
 * alongside an Activo flag and audit stamps. Its two virtual references let Entity Framework load
 * either side of the pair.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class Sesiones_Criterios
    {
        public int id { get; set; }

        public int idSesion { get; set; }

        public int idCriterio { get; set; }

        public bool Activo { get; set; }

        /// <summary>
        /// The creation user and date are required, while the change and removal stamps are
        /// nullable.
        /// </summary>
        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public virtual Sesiones_Comite Sesiones_Comite { get; set; }
        public virtual Criterio Criterio { get; set; }
    }
}
