/*
 * Shares most columns with csp_Lista_Expediente_Result but has FechaRecepcion instead of
 * FechaRadicacion. It adds TotalAnexos, EtapaProcesal with its id, FechaEnvioSala and
 * FechaSolicitud.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Lista_Expedienteversion2_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        /// <summary>
        /// A nullable long here but an int in csp_Lista_Expediente_Result, so copying between them
        /// needs a cast and a null check.
        /// </summary>
        public Nullable<long> idSala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public string EtapaProcesal { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaSolicitud { get; set; }
        public int idEtapaProcesal { get; set; }
    }
}
