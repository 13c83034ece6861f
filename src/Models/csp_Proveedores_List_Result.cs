/*
 * Defines two supplier result row classes with identical properties, one for the listing and one
 * for the search. A row of either can be copied field by field into the other.
 */
namespace Reexpediciones.Models
{
    using System;
    
    /// <summary>
    /// Proveedor de la lista o de la búsqueda (csp_Proveedores_List, csp_Proveedores_Buscar), con su
    /// renovación y su validación del año en curso.
    /// </summary>
    public partial class csp_Proveedores_List_Result
    {
        public int Id { get; set; }
        public string RFC { get; set; }
        public string Razon_Social { get; set; }
        public string Giro_Comercial { get; set; }
        public Nullable<System.DateTime> Fecha_Solicitud { get; set; }
        public Nullable<System.DateTime> Fecha_Aceptacion { get; set; }
        public Nullable<System.DateTime> Fecha_Renovacion { get; set; }
        public Nullable<System.DateTime> Fecha_Validacion { get; set; }
    }

    public partial class csp_Proveedores_Buscar_Result
    {
        /// <summary>
        /// These are the same eight properties, in the same order, as csp_Proveedores_List_Result.
        /// The two are still distinct types, so a list of one is not a list of the other.
        /// </summary>
        public int Id { get; set; }
        public string RFC { get; set; }
        public string Razon_Social { get; set; }
        public string Giro_Comercial { get; set; }
        public Nullable<System.DateTime> Fecha_Solicitud { get; set; }
        public Nullable<System.DateTime> Fecha_Aceptacion { get; set; }
        public Nullable<System.DateTime> Fecha_Renovacion { get; set; }
        public Nullable<System.DateTime> Fecha_Validacion { get; set; }
    }
}
