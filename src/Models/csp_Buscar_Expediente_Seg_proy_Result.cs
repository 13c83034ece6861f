/*
 * Carries one record through public auto-properties with no logic, and each setter stores its
 * value unchecked. Its members match csp_Buscar_Expediente_Result in name and type, but nothing
 * here relates the two classes, so values pass between them member by member.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_Seg_proy_Result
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
        /// long? here. Copying it into a plain long needs a null check, since .Value throws
        /// InvalidOperationException on null.
        /// </summary>
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
