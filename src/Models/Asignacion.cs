namespace Reexpediciones.Models
{
    using System;
    
    public partial class Asignacion
    {
        public int id { get; set; }
        public int idSala { get; set; }
        public int Vuelta { get; set; }
        public int idExpediente { get; set; }
    }
}
