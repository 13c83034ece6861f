/*
 * Result row for one appointment: Nombre, NumExpediente, an optional Fecha, and Hora kept as text.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_InfoCitaExpediente_Result
    {
        public string Nombre { get; set; }
        public string NumExpediente { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Hora { get; set; }
    }
}
