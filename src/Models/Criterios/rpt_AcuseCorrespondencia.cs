/*
 * Holds one report row with a required fecha, remitente, Nombre and destinatario, plus concepto,
 * Descripcion, Observaciones and NumOficio. fecha reads as DateTime.MinValue when unset.
 */
using System;

namespace Reexpediciones.Models.Criterios
{
    public class rpt_AcuseCorrespondencia
    {
        public int id { get; set; }
        public System.DateTime fecha { get; set; }
        public string remitente { get; set; }
        public string Nombre { get; set; }
        public string destinatario { get; set; }
        public string concepto { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
        public string NumOficio { get; set; }
    }
}
