/*
 * Holds one record as public auto-properties with no behavior, and every setter accepts any value
 * unchecked. Value-type members that are not Nullable read 0 or DateTime.MinValue until set, while
 * the Nullable ones start as null.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_Result
    {
        public long id { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public long idArea { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        /// <summary>
        /// decimal?, so null stays distinct from 0m.
        /// </summary>
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
