/*
 * Groups a record's values as public auto-properties with no behavior, and setters accept anything
 * unchecked. Unlike the classes without _new, it keys by int idExpediente and idSala and adds two
 * non-nullable DateTime members. It also holds Magistrado as a plain long, so reading from a long?
 * source needs an explicit null check.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_Seg_proy_new_Result
    {
        public long id { get; set; }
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
        /// <summary>
        /// bool? gives three states: true, false and null.
        /// </summary>
        public Nullable<bool> Impugnado { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaS { get; set; }
    }
}
