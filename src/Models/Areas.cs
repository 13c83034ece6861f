namespace Reexpediciones.Models
{
    using System;
    
    public partial class Areas
    {
        public long id { get; set; }
        public string Nombre { get; set; }
        public string Nombre_Abreviado { get; set; }
    }
}
