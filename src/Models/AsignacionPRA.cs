namespace Reexpediciones.Models
{
    using System;
    
    public partial class AsignacionPRA
    {
        public int id { get; set; }
        public int idSala { get; set; }
        public int Vuelta { get; set; }
        public int Mesa { get; set; }
        public System.DateTime FechaRegistro { get; set; }
    }
}
