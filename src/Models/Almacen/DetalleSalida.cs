/*
 * Holds one Salida line with idSalida, idArticulo, cantidad and idEntrada, all nullable except the
 * idDetalleSalida key.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class DetalleSalida
    {
        public int idDetalleSalida { get; set; }
        public Nullable<int> idSalida { get; set; }
        public Nullable<int> idArticulo { get; set; }
        public Nullable<int> cantidad { get; set; }
        public Nullable<int> idEntrada { get; set; }
    }
}
