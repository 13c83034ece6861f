/*
 * Holds one record of eleven settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_ObtenerPrecedente_Otros_Result
    {
        public int id { get; set; }

        public int idCriterio { get; set; }

        public string OrganoJurisdiccional { get; set; }

        public string EnlaceElectronico { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// The Modif and Elim user ids and dates are nullable and stay null until set; the Alta
        /// pair always holds a value, 0 or DateTime.MinValue when unset.
        /// </summary>
        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }
    }
}
