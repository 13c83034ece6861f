/*
 * Report row for a cuaderno with its number and oficio number, expedient number, actors and
 * authorities as text, a required start date, description, act and sala.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadEjec
    {
        public string NumCuaderno { get; set; }
        public string NumOficio { get; set; }
        public string numExpediente { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public System.DateTime FechaInicio { get; set; }
        public string Descripcion { get; set; }
        public int idCuaderno { get; set; }
        public string Acto { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        /// <summary>
        /// A second oficio number, absent from the otherwise matching rpt_CuadInej row.
        /// </summary>
        public string NumOficioUni { get; set; }
    }
}
