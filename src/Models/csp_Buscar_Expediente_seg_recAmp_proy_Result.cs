/*
 * Stores one record as public auto-properties with no logic or validation. Value-type members
 * default to 0 or DateTime.MinValue, and the Nullable and string ones to null, until assigned.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_seg_recAmp_proy_Result
    {
        public long id { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        /// <summary>
        /// long, while the matching _new class holds idArea as int, so copying forward needs a
        /// narrowing cast.
        /// </summary>
        public long idArea { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        /// <summary>
        /// Reference type, null until set.
        /// </summary>
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
