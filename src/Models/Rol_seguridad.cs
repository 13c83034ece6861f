/*
 * Role record with a long id and a name.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Rol_seguridad
    {
        public long id { get; set; }
        public string Nombre { get; set; }
    }
}
