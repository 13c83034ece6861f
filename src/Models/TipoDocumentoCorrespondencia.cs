/*
 * Catalog entity for a correspondence document type: a Descripcion, an Activo flag, and creation,
 * modification and deletion stamps. Only the creation pair is non-nullable.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoDocumentoCorrespondencia
    {
        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
