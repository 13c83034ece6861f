/*
 * Plain record of public auto-properties with no behavior, and setters accept any value unchecked.
 * Compared with csp_Buscar_Expediente_new_Result, it holds an int idArea instead of idSala, has no
 * Magistrado, and adds the string NumExpediente after Secretario_Edo.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_seg_recAmp_new_Result
    {
        public long id { get; set; }
        public int idExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        /// <summary>
        /// int, so a long idArea from csp_Buscar_Expediente_Result must be cast, and unchecked
        /// values above 2147483647 wrap to negative.
        /// </summary>
        public int idArea { get; set; }
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public long Secretario_Edo { get; set; }
        public string NumExpediente { get; set; }
        public Nullable<bool> Impugnado { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaS { get; set; }
    }
}
