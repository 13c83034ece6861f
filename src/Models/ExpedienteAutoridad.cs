namespace Reexpediciones.Models
{
    using System;
    
    public partial class ExpedienteAutoridad
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public int idAutoridad { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Only deletion is stamped. This row has no creation date or creating user.
        /// </summary>
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
