/*
 * Flat supplier form where every field is a string: registration and person type, identifiers,
 * name, trade and stratification, address and phone, the rep_ and des_ contact groups, and bank
 * details.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Proveedor
    {
        /// <summary>
        /// TipoAlta and TipoPersona are single strings, whereas Proveedores holds Alta,
        /// Modificacion, Renovacion, Persona_Fisica and Persona_Moral as separate booleans.
        /// </summary>
        public string TipoAlta { get; set; }
        public string TipoPersona { get; set; }
        public string prov_RFC { get; set; }
        public string prov_CURP { get; set; }
        public string prov_Nombre { get; set; }
        public string prov_Giro { get; set; }
        public string prov_Estra { get; set; }
        public string prov_Calle { get; set; }
        public string prov_NoExt { get; set; }
        public string prov_NoInt { get; set; }
        public string prov_Colonia { get; set; }
        /// <summary>
        /// Postal code is kept as text, so leading zeros are preserved.
        /// </summary>
        public string prov_CP { get; set; }
        public string prov_Localidad { get; set; }
        public string prov_Municipio { get; set; }
        public string prov_Estado { get; set; }
        public string prov_Telefono { get; set; }
        public string prov_Fax { get; set; }
        public string prov_URL { get; set; }
        public string prov_Email { get; set; }
        public string rep_Nombre { get; set; }
        public string rep_Telefono { get; set; }
        public string rep_Extension { get; set; }
        public string rep_Acta { get; set; }
        public string rep_Notario { get; set; }
        public string rep_Poder { get; set; }
        public string des_Nombre { get; set; }
        public string des_Email { get; set; }
        public string des_Telefono { get; set; }
        public string des_Extension { get; set; }
        /// <summary>
        /// Bank name, account, CLABE and branch are plain strings; this class applies no format
        /// check to them.
        /// </summary>
        public string Banco { get; set; }
        public string cuenta { get; set; }
        public string CLABE { get; set; }
        public string sucursal { get; set; }
    }
}
