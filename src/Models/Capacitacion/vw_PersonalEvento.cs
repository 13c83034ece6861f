/*
 * Combines the fields of RegistroEvento with those of Eventos. Evento is text held beside the
 * numeric IdEvento, and unlike RegistroEvento the row has no IdArea.
 */
using System;

namespace Reexpediciones.Models.Capacitacion
{
    public class vw_PersonalEvento
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string NoPersonal { get; set; }
        public string Correo { get; set; }
        public System.DateTime FechaRegistro { get; set; }
        public string Evento { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public System.DateTime FechaFinal { get; set; }
        public System.TimeSpan HoraInicio { get; set; }
        public string Lugar { get; set; }
        public int IdEvento { get; set; }
    }
}
