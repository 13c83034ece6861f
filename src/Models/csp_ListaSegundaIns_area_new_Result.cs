/*
 * Second-instance listing row with long ids for the record, sala and proyectista, plus
 * NumExpediente, TOCA, Actor, Acto_Impugnado, Area and an optional Fecha_Resolucion. Unlike its
 * siblings it is not partial.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ListaSegundaIns_area_new_Result
    {
        public long id { get; set; }
        public string NumExpediente { get; set; }
        public string TOCA { get; set; }
        public string Actor { get; set; }
        public string Acto_Impugnado { get; set; }
        public long id_Sala { get; set; }
        public string Area { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public long id_Proyectista { get; set; }
        public string Proyectista { get; set; }
        public string Segunda_Sentencia { get; set; }
        public string Segunda_Sentencia_Pub { get; set; }
        /// <summary>
        /// A nullable int among long ids, so a row with no resolution reads as null here.
        /// </summary>
        public Nullable<int> id_Resolucion2 { get; set; }
        public string Sentido_Resolucion2 { get; set; }
    }
}
