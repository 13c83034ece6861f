namespace Reexpediciones.Models
{
    using System;
    
    public partial class ActoImpugnado
    {
        public int Id { get; set; }
        public int IdMateria { get; set; }
        public string Descripcion { get; set; }
        public string Prefijo { get; set; }
    }
}
