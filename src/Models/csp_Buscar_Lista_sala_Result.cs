/*
 * Same member names and types as csp_Buscar_Lista_Result, but a separate class, so neither can be
 * assigned to the other. Setters store values unchecked and there is no logic.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Lista_sala_Result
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
