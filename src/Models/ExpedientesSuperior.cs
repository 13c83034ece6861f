/*
 * Defines two flat row classes made only of auto-properties. They share id, numExpediente,
 * Consecutivo, sala, TipoDemanda, mesa, Actores, Autoridades and TotalAnexos, but differ in which
 * dates and ids they carry.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_Lista_ExpedienteSuperior_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        /// <summary>
        /// idSala is long here while the other ids are int; an int compares with it after implicit
        /// widening.
        /// </summary>
        public long idSala { get; set; }
        public int idParte { get; set; }
        public int idEtapaProcesal { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public bool PAcumulado { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        /// <summary>
        /// Every date in this row is nullable, so a missing date reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public string EtapaProcesal { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaSolicitud { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
    }
    public class csp_Lista_Expediente_Fecha_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string Procedencia { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        /// <summary>
        /// Nullable, so a row can carry TipoDemanda text with no idTipoDemanda beside it.
        /// </summary>
        public Nullable<int> idTipoDemanda { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public string Demanda { get; set; }

    }
}
