/*
 * Holds one event with start and end dates and a separate TimeSpan start time. Unset values
 * default to DateTime.MinValue and zero.
 */
using System;

namespace Reexpediciones.Models.Capacitacion
{
    public class Eventos
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public System.DateTime FechaFinal { get; set; }
        public System.TimeSpan HoraInicio { get; set; }
        public string Lugar { get; set; }
    }
}
