/*
 * Catalog entity for an annex type with Descripcion, Activo and audit stamps. Its two collections
 * hold the AnexoExhorto and Anexo rows of that type.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoAnexo
    {
        /// <summary>
        /// Both collections begin empty rather than null, so adding annexes to a new type needs no
        /// setup first.
        /// </summary>
        public TipoAnexo()
        {
            this.AnexoExhorto = new HashSet<AnexoExhorto>();
            this.Anexo = new HashSet<Anexo>();
        }

        public int Id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<AnexoExhorto> AnexoExhorto { get; set; }
        public virtual ICollection<Anexo> Anexo { get; set; }
    }
}
