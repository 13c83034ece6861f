/*
 * Holds one Entrada line with idEntrada, idArticulo, cantidad, a double unit price, an
 * inventariable flag and existencia, all nullable except the idDetalleEntrada key.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class DetalleEntrada
    {
        public int idDetalleEntrada { get; set; }
        public Nullable<int> idEntrada { get; set; }
        public Nullable<int> idArticulo { get; set; }
        public Nullable<int> cantidad { get; set; }
        public Nullable<double> precioUnitario { get; set; }
        public Nullable<bool> inventariable { get; set; }
        public Nullable<int> existencia { get; set; }
    }
}
