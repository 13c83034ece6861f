/*
 * Catalog entity for a demand type keyed by id, with a separate int idTipo, a lowercase
 * descripcion, and the Expediente rows that use it.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoDemanda
    {
        public TipoDemanda()
        {
            this.Expediente = new HashSet<Expediente>();
        }

        public int id { get; set; }

        public int idTipo { get; set; }

        public string descripcion { get; set; }

        public virtual ICollection<Expediente> Expediente { get; set; }
    }
}
