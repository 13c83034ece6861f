/*
 * A partial flat row with the columns of csp_Lista_ExpedienteSuperior_Result minus idParte,
 * idEtapaProcesal and Fecha_impugando, plus FechaRecepcionSala, idUsuarioAlta and idSalaAlta.
 * Being partial, it can take members from another declaration.
 */
using System;

namespace Reexpediciones.Models
{
    public partial class csp_Lista_ExpedienteMesa_Result
    {
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        public long idSala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public bool PAcumulado { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public string EtapaProcesal { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSala { get; set; }
        public Nullable<System.DateTime> FechaSolicitud { get; set; }
        public Nullable<int> idUsuarioAlta { get; set; }
        /// <summary>
        /// idSalaAlta is a nullable long, as wide as idSala, while idUsuarioAlta is a nullable int.
        /// </summary>
        public Nullable<long> idSalaAlta { get; set; }
    }
}
