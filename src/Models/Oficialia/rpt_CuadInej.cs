/*
 * Report row with the same fields as rpt_CuadEjec except NumOficioUni; idCuaderno and FechaInicio
 * are value types here and cannot hold null.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadInej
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
    }
}
