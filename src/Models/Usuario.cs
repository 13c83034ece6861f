/*
 * Minimal user row with an id, a login in Usuario1, a Contrasena string and an Activo flag.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuario
    {
        public int id { get; set; }
        public string Usuario1 { get; set; }
        public string Contrasena { get; set; }
        public bool Activo { get; set; }
    }
}
