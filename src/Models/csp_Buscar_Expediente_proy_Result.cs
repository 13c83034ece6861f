/*
 * Stores one record in public auto-properties with no behavior, and every setter takes its value
 * unchecked. Being partial, the class lets other declarations add members.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_proy_Result
    {
        public long id { get; set; }
        /// <summary>
        /// Reference type, so it is null until set.
        /// </summary>
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        /// <summary>
        /// long here, while csp_Buscar_Expediente_seg_recAmp_new_Result holds idArea as int, so
        /// copying it there needs an explicit narrowing cast.
        /// </summary>
        public long idArea { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        /// <summary>
        /// Non-nullable, unlike fecha_Modif. An unset instance reports DateTime.MinValue here but
        /// null below.
        /// </summary>
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
