/*
 * Stored supplier record with an integer Id: RFC, business name, CURP, boolean flags for person
 * type and request kind, address and contact data, the Rep_ and Tra_ contact groups, Ban_ bank
 * fields, and nullable request and acceptance dates.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Proveedores
    {
        public int Id { get; set; }
        public string RFC { get; set; }
        public string Razon_Social { get; set; }
        public string CURP { get; set; }
        /// <summary>
        /// Persona_Fisica and Persona_Moral are independent booleans, and the class itself enforces
        /// no choice between them; the same holds for Alta, Modificacion and Renovacion.
        /// </summary>
        public bool Persona_Fisica { get; set; }
        public bool Persona_Moral { get; set; }
        public bool Alta { get; set; }
        public bool Modificacion { get; set; }
        public bool Renovacion { get; set; }
        public string Giro_Comercial { get; set; }
        public string Estratificacion { get; set; }
        public string Calle { get; set; }
        public string No_Exterior { get; set; }
        public string No_Interior { get; set; }
        public string Colonia { get; set; }
        /// <summary>
        /// Codigo_Postal and the phone fields are strings, which keeps any leading zeros.
        /// </summary>
        public string Codigo_Postal { get; set; }
        public string Localidad { get; set; }
        public string Municipio { get; set; }
        public string Estado { get; set; }
        public string Telefono { get; set; }
        public string Fax { get; set; }
        public string Pagina_Web { get; set; }
        public string Rep_Nombre { get; set; }
        public string Rep_Correo_E { get; set; }
        public string Rep_Telefono { get; set; }
        public string Rep_Extension { get; set; }
        public string Rep_Numero_Acta { get; set; }
        public string Rep_Notario_Notaria { get; set; }
        public string Rep_Numero_Poder { get; set; }
        public string Rep_Personal_Tramite { get; set; }
        public string Tra_Correo_E { get; set; }
        public string Tra_Telefono { get; set; }
        public string Tra_Extension { get; set; }
        public string Ban_Banco { get; set; }
        public string Ban_Cuenta { get; set; }
        public string Ban_Clabe { get; set; }
        public string Ban_Sucursal { get; set; }
        /// <summary>
        /// Both dates are nullable, so Fecha_Aceptacion can stay null while Fecha_Solicitud is set.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Solicitud { get; set; }
        public Nullable<System.DateTime> Fecha_Aceptacion { get; set; }
    }
}
