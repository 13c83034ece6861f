/*
 * Holds one record of fourteen settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_ObtenerPrecedente_Tesis_Result
    {
        public int id { get; set; }

        /// <summary>
        /// Nullable here, unlike the non-nullable idCriterio of the other precedent records, so a
        /// record can carry no value for it.
        /// </summary>
        public Nullable<int> idCriterio { get; set; }

        public string Rubro { get; set; }

        public string Epoca { get; set; }

        public string Organo { get; set; }

        /// <summary>
        /// A plain int, so an unset Registro reads 0.
        /// </summary>
        public int Registro { get; set; }

        public string Enlace { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }
    }
}
