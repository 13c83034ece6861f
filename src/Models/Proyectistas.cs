/*
 * Named entry with a description, attached to an area by idArea and switched on or off through an
 * active flag.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Proyectistas
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string descripcion { get; set; }
        public int idArea { get; set; }
        public bool Activo { get; set; }
    }
}
