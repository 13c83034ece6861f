/*
 * Holds one registration that links Nombre, NoPersonal and Correo to idEvento and IdArea, with a
 * required FechaRegistro.
 */
using System;

namespace Reexpediciones.Models.Capacitacion
{
    public class RegistroEvento
    {
        public int id { get; set; }
        public int idEvento { get; set; }
        public string Nombre { get; set; }
        public string NoPersonal { get; set; }
        public string Correo { get; set; }
        public int IdArea { get; set; }
        public System.DateTime FechaRegistro { get; set; }
    }
}
