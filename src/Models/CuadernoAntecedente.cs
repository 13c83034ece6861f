/*
 * Holds one CuadernoAntecedente row tied to an Expediente, with a NumOficio beside NumCuaderno.
 * Nothing checks the strings, so either may be null or empty.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class CuadernoAntecedente
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string NumCuaderno { get; set; }
        public string NumOficio { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        /// <summary>
        /// The three user ids match the three dates above: IdUsuarioAlta is required, while the
        /// modifier and deleter ids are nullable.
        /// </summary>
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Expediente Expediente { get; set; }
    }
}
