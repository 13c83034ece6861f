/*
 * Plain data holder of public auto-properties, with no logic and unchecked setters. Its members
 * line up one for one with csp_Buscar_Expediente_Seg_proy_new_Result, yet the two classes stay
 * distinct types.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_new_Result
    {
        public long id { get; set; }
        /// <summary>
        /// int, while id is long, so assigning id here needs an explicit cast. In an unchecked
        /// context a value above int.MaxValue, such as 2147483648, wraps to -2147483648.
        /// </summary>
        public int idExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public int idSala { get; set; }
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public long Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<bool> Impugnado { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaS { get; set; }
    }
}
