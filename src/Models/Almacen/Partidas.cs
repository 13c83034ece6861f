/*
 * Holds one row with an id, NoPartida as text and a Descripcion.
 */
namespace Reexpediciones.Models.Almacen
{
    public class Partidas
    {
        public int id { get; set; }
        public string NoPartida { get; set; }
        public string Descripcion { get; set; }
    }
}
