/*
 * Holds an integer id and two strings, with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class tb_usuarios
    {
        public int id { get; set; }

        public string Usuario { get; set; }

        public string Contrasena { get; set; }
    }
}
