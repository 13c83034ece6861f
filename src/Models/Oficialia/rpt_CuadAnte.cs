/*
 * Report row for a cuaderno of an expedient, sharing the TOCAS, idPrimera and sentence date fields
 * of rpt_CuadAmpDir, but holding a cuaderno number string instead of an amparo case number and no
 * ponent or subject.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAnte
    {
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public string TOCAS { get; set; }
        public long idPrimera { get; set; }
        public Nullable<System.DateTime> FechaSentencia { get; set; }
        public int idPromocion { get; set; }
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Parte { get; set; }
        public string NumCuaderno { get; set; }
        /// <summary>
        /// Both the NumCuaderno text and the nullable numeric idCuaderno are kept side by side.
        /// </summary>
        public Nullable<int> idCuaderno { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.DateTime> FechaInicio { get; set; }
    }
}
