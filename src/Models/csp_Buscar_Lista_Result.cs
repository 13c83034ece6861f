/*
 * Carries one record in public auto-properties with no behavior. idLista is the only non-nullable
 * value-type member, so it alone reads 0 rather than null when unset.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Lista_Result
    {
        public int idLista { get; set; }
        public string Expediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acuerdo { get; set; }
        public Nullable<System.DateTime> FechaAcuerdo { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<int> Sala { get; set; }
        public Nullable<int> Parte { get; set; }
        public string Notificado { get; set; }
        public Nullable<bool> Autorizado_Web { get; set; }
    }
}
