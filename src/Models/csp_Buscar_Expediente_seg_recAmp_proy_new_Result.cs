/*
 * Holds one record as public auto-properties with no logic. It keeps int idExpediente and the
 * string NumExpediente side by side with an int idArea, non-nullable FechaTurno and FechaTermino,
 * and a plain long Magistrado. It appends multa as decimal? after the bool? and date members, and
 * nothing keeps these values consistent.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_seg_recAmp_proy_new_Result
    {
        public long id { get; set; }
        public int idExpediente { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public int idArea { get; set; }
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        /// <summary>
        /// Plain long with no null state, so 0 is what an unset instance reports.
        /// </summary>
        public long Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<bool> Impugnado { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaS { get; set; }
        public Nullable<decimal> multa { get; set; }
    }
}
