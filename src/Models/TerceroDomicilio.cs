/*
 * Entity Framework entity for an address and email linked to a tercero by idTercero. It carries an
 * Activo flag and stamps for creation, change and deletion.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;

    public partial class TerceroDomicilio
    {
        public int id { get; set; }

        public int idTercero { get; set; }

        public string Domicilio { get; set; }

        public string CorreoE { get; set; }

        public bool Activo { get; set; }

        /// <summary>
        /// FechaAlta and IdUsuarioAlta are non-nullable, so an instance that never sets them holds
        /// DateTime.MinValue and 0. The modification and deletion pairs start as null.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
