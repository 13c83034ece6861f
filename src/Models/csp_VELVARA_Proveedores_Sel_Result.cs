/*
 * Supplier detail row with RFC, Razon_Social, CURP, Tipo_Persona and Tramite as text, business
 * data, Domicilio and Telefono, the representative's name and email, the bank name and Clabe, and
 * an optional Fecha_Solicitud.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_VELVARA_Proveedores_Sel_Result
    {
        public int Id { get; set; }
        public string RFC { get; set; }
        public string Razon_Social { get; set; }
        public string CURP { get; set; }
        public string Tipo_Persona { get; set; }
        public string Tramite { get; set; }
        public string Giro_Comercial { get; set; }
        public string Estratificacion { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string Rep_Nombre { get; set; }
        public string Rep_Correo_E { get; set; }
        public string Ban_Banco { get; set; }
        public string Ban_Clabe { get; set; }
        public Nullable<System.DateTime> Fecha_Solicitud { get; set; }
    }
}
