/*
 * Holds one record in public auto-properties, free of logic, with each setter unchecked. It has
 * the same members as csp_Buscar_Expediente_Result, though the types are separate.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_seg_recAmp_Result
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
        /// <summary>
        /// long? here but long in csp_Buscar_Expediente_seg_recAmp_proy_new_Result, so reading
        /// .Value to copy it there throws InvalidOperationException when it is null.
        /// </summary>
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        /// <summary>
        /// Always holds a DateTime, which is DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
