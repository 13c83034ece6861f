/*
 * Supplier row with Id, NumProveedor, RFC, Razon_Social, Rep_Nombre and an optional Anio. It holds
 * a single nullable Fecha_Aceptacion, Fecha_Renovacion and Fecha_Validacion rather than one pair
 * per year.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_VELVARA_Proveedores_Sel_Oficio_Result
    {
        public int Id { get; set; }
        public string NumProveedor { get; set; }
        public string RFC { get; set; }
        public string Razon_Social { get; set; }
        public string Rep_Nombre { get; set; }
        public Nullable<System.DateTime> Fecha_Aceptacion { get; set; }
        public Nullable<int> Anio { get; set; }
        public Nullable<System.DateTime> Fecha_Renovacion { get; set; }
        public Nullable<System.DateTime> Fecha_Validacion { get; set; }
    }
}
