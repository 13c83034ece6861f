namespace Reexpediciones.Models
{
    using System;
    
    public partial class Acuerdo
    {
        public int id { get; set; }
        public int idPromocion { get; set; }
        public bool NotifSalaS { get; set; }
        public Nullable<System.DateTime> FechaEnvioActuario { get; set; }
        public Nullable<int> idUsuarioNotificacion { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public int IdUsuarioAlta { get; set; }
    }
}
