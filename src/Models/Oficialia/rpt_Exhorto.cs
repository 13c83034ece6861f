/*
 * Report row for an exhorto: its id and consecutive, case number, count of original copies, place
 * of origin, remarks, a required date, actor, origin and the party it is addressed to.
 */
namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Exhorto
    {
        public int idExhorto { get; set; }
        public int Consecutivo { get; set; }
        public string NoJuicio { get; set; }
        public int CopiasOriginal { get; set; }
        public string LugarProcedencia { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Actor { get; set; }
        public string Procedencia { get; set; }
        public string dirigido { get; set; }
    }
}
