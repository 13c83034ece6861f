/*
 * Header row for an expedient report: number, optional filing date, consecutive, area, magistrate,
 * contested act, concept, claim type, origin, materia, remarks, TOCA and nullable counts of copies
 * and original documents.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_expediente
    {
        public string numExpediente { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public int Consecutivo { get; set; }
        public string Area { get; set; }
        public string magistrado { get; set; }
        public string ActoImpugnado { get; set; }
        public string concepto { get; set; }
        public string TipoDemanda { get; set; }
        public string Procedencia { get; set; }
        public string Materia { get; set; }
        public string observaciones { get; set; }
        public Nullable<int> Copias { get; set; }
        public Nullable<int> DocumentosOriginal { get; set; }
        public string TOCA { get; set; }
    }
}
