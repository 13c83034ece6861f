namespace Reexpediciones.Models
{
    /// <summary>
    /// An autoridad substanciadora of a PRA case with its latest address; IdUsuarioAlta, sent back
    /// by the edit, marks the row as one already saved.
    /// </summary>
    public partial class csp_AutoridadSubstanciadoraExpediente_Result
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
        public string DomicilioActual { get; set; }
        public string CorreoActual { get; set; }
    }
}
