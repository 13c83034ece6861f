namespace Reexpediciones.Models
{
    using System;
    
    public partial class CitasExpediente
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string NumExpediente { get; set; }
        public Nullable<int> idSala { get; set; }
        public Nullable<bool> Aceptado { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<int> idHorario { get; set; }
        public Nullable<int> idUbicacion { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaAceptado { get; set; }
    }
}
