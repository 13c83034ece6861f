/*
 * Case list row with id, numExpediente and Consecutivo, the sala name and int idSala, TipoDemanda,
 * mesa, ActoImpugnado, Actores, Autoridades and an optional FechaRadicacion.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Lista_Expediente_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        public int idSala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
    }
}
