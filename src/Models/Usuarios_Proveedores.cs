/*
 * Login row with id, usuario and contrasena, using lowercase property names and no Activo flag.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuarios_Proveedores
    {
        public int id { get; set; }
        public string usuario { get; set; }
        public string contrasena { get; set; }
    }
}
