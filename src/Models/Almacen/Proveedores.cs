/*
 * Holds one row with idProveedor, a nombre and a datos string.
 */
namespace Reexpediciones.Models.Almacen
{
    public class Proveedores
    {
        public int idProveedor { get; set; }
        public string nombre { get; set; }
        public string datos { get; set; }
    }
}
