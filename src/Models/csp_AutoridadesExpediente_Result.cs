/*
 * Result row of authority details with current address, email and SintesisAutoridad text.
 */
namespace Reexpediciones.Models
{
    public partial class csp_AutoridadesExpediente_Result
    {
        
        public int idAutoridad { get; set; }

        public int IdDependencia { get; set; }

        /// <summary>
        /// Nombre and Dependencia are text, separate from the numeric idAutoridad and
        /// IdDependencia.
        /// </summary>
        public string Nombre { get; set; }
        public string Dependencia { get; set; }

        public string DomicilioActual { get; set; }

        public string CorreoActual { get; set; }

        public string SintesisAutoridad { get; set; }
    }
}
