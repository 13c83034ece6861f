namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_AnexosEtapa_Result
    {
        public int idEtapaP { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
    }
}
