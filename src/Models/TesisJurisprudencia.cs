/*
 * Entity for a record with Rubro, Epoca, Organo, an integer Registro and an Enlace. Its audit
 * stamps use the shorter Modif and Elim names.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TesisJurisprudencia
    {
        public int id { get; set; }

        /// <summary>
        /// Nullable, so a record may exist without a Criterio; the Criterio navigation is then
        /// null.
        /// </summary>
        public Nullable<int> idCriterio { get; set; }

        public string Rubro { get; set; }

        public string Epoca { get; set; }

        public string Organo { get; set; }

        public int Registro { get; set; }

        public string Enlace { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public virtual Criterio Criterio { get; set; }
    }
}
