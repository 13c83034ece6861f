/*
 * Holds one record as unvalidated public auto-properties with no behavior. It carries both key
 * styles at once: long id, int idExpediente and the string NumExpediente side by side, plus two
 * non-nullable DateTime members. Nothing keeps these keys consistent with one another.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_proy_new_Result
    {
        public long id { get; set; }
        public int idExpediente { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public long idArea { get; set; }
        /// <summary>
        /// Both this and FechaTermino are non-nullable, so no order between them is enforced and
        /// either one defaults to DateTime.MinValue.
        /// </summary>
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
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
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    }
}
