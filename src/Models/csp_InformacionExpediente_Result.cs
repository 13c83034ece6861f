namespace Reexpediciones.Models
{
    using System;

    /// <summary>
    /// A case as the intake desk shows it: its sala and mesa, parties, latest state and location,
    /// the principal it is accumulated to and the TOCAs of its second instance.
    /// </summary>
    public partial class csp_InformacionExpediente_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public int idSala { get; set; }
        public string Sala { get; set; }
        public int idMesa { get; set; }
        public string Mesa { get; set; }
        public Nullable<int> idTipoDemanda { get; set; }
        public string TipoDemanda { get; set; }
        public Nullable<int> idActoImpugnado { get; set; }
        public string ActoImpugnado { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public string EstadoProcesal { get; set; }
        public string Ubicacion { get; set; }
        public Nullable<int> idExpedientePrincipal { get; set; }
        public string TOCA { get; set; }
    }
}
