/*
 * Agreement row tied to idPromocion, with FechaAcuerdo, a NotifSalaS flag, an optional
 * FechaEnvioActuario and a RutaRemota string.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_ListaAcuerdos_Result
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public bool NotifSalaS { get; set; }
        public Nullable<System.DateTime> FechaEnvioActuario { get; set; }
        public string RutaRemota { get; set; }
    }
}
