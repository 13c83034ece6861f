/*
 * Result row for an annex in a stage, with the stage, annex and party ids and their names,
 * Presento, TipoAnexo text, Cantidad and Observaciones. Fecha_impugando may be null;
 * FechaRecepcion may not.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_AnexosEtapa_Result
    {
        public int idEtapaP { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
        public int idAnexo { get; set; }
        public string Etapa { get; set; }
        public string Parte { get; set; }
        public int idParte { get; set; }
        public string Presento { get; set; }
        public string TipoAnexo { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
    }
}
