/*
 * Per-year record for a supplier, keyed by idProveedor and anio, with nullable renewal and
 * validation dates.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Proveedores_Validacion
    {
        public int id { get; set; }
        public int idProveedor { get; set; }
        public int anio { get; set; }
        public Nullable<System.DateTime> fecha_renovacion { get; set; }
        public Nullable<System.DateTime> fecha_validacion { get; set; }
    }
}
