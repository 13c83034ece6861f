/*
 * Catalog entity for a file type with a Descripcion and an Activo flag. Its constructor starts the
 * DocumentosCriterios collection empty, so a new instance can take documents directly.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoArchivo
    {
        public TipoArchivo()
        {
            this.DocumentosCriterios = new HashSet<DocumentosCriterios>();
        }

        public int id { get; set; }

        public string Descripcion { get; set; }

        public bool Activo { get; set; }

        public virtual ICollection<DocumentosCriterios> DocumentosCriterios { get; set; }
    }
}
