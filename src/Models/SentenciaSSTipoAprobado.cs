/*
 * Holds one SentenciaSSTipoAprobado value, a Descripcion with an Activo flag and audit stamps. It
 * reaches the SesionSS_SentenciasSS rows that refer to it through a virtual collection, which
 * Entity Framework can load lazily.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;

    public partial class SentenciaSSTipoAprobado
    {
        public SentenciaSSTipoAprobado()
        {
            // The empty HashSet keeps the collection non-null on a newly built instance until the
            // public setter replaces it.
            this.SesionSS_SentenciasSS = new HashSet<SesionSS_SentenciasSS>();
        }

        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<SesionSS_SentenciasSS> SesionSS_SentenciasSS { get; set; }
    }
}
