/*
 * Holds one area row with an id, its Nombre and a Responsable.
 */
namespace Reexpediciones.Models.Almacen
{
    public class Areas
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string Responsable { get; set; }
    }
}
