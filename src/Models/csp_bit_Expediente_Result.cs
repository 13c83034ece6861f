/*
 * Both history row classes carry idExpediente, numExpediente, FechaAlta and the Usuario as text.
 * Rows of either can be grouped by case and ordered by date.
 */
namespace Reexpediciones.Models
{
    using System;

    /// <summary>A row of a case's log of procedural states.</summary>
    public partial class csp_bit_Expediente_Result
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public int idEstadoProcesal { get; set; }
        public string EstadoProcesal { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public string Usuario { get; set; }
    }

    /// <summary>A row of a case's log of physical locations.</summary>
    public partial class csp_bit_ExpedienteUbicacion_Result
    {
        /// <summary>
        /// Beyond the shared columns, the location row holds idUbicacion with the Ubicacion name
        /// and a Descripcion, where the state row holds idEstadoProcesal and EstadoProcesal.
        /// </summary>
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public int idUbicacion { get; set; }
        public string Ubicacion { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public string Usuario { get; set; }
    }
}
