/*
 * Result row with Usuario, Contrasena and NombreCompleto strings, shaped like the abogado lookup.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Delegado_ObtenerPorID_Result
    {
        public string Usuario { get; set; }
        public string Contrasena { get; set; }
        public string NombreCompleto { get; set; }
    }
}
