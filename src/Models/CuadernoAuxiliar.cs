/*
 * Holds one CuadernoAuxiliar row. Unlike the other cuaderno types it has no navigation reference:
 * it points at a sala by idSala and keeps NumExpediente as text rather than as an id.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class CuadernoAuxiliar
    {
        public int id { get; set; }
        public int idSala { get; set; }
        /// <summary>
        /// Tipo is a bare int with no enum or range check, so any integer is accepted.
        /// </summary>
        public int Tipo { get; set; }
        public string NumExpediente { get; set; }
        public string NoCuaderno { get; set; }
        public string Promovente { get; set; }
        public string NumOficio { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public string InfoPromovente { get; set; }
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
