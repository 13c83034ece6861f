/*
 * Result row for a hearing tied to an annex by idAnexo, with FechaAudiencia, Observaciones,
 * Activo, FechaAlta and the Usuario name as text.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Audiencias_Result
    {
        public int id { get; set; }
        public int idAnexo { get; set; }
        public System.DateTime FechaAudiencia { get; set; }
        public string Observaciones { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public string Usuario { get; set; }
    }
}
