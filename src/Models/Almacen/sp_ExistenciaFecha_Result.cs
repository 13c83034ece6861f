/*
 * Receives one row from AlmacenEntities.sp_ExistenciaFecha. Only idArticulo is guaranteed, while
 * entrada, salida, existencia and the double precio may be null, so any sum over them has to
 * handle missing values.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class sp_ExistenciaFecha_Result
    {
        public int idArticulo { get; set; }
        public string codigobarras { get; set; }
        public Nullable<int> idPartida { get; set; }
        public string descripcion { get; set; }
        public string marca { get; set; }
        public Nullable<int> idDetalleEntrada { get; set; }
        public Nullable<int> anio { get; set; }
        public Nullable<int> entrada { get; set; }
        public Nullable<int> salida { get; set; }
        public Nullable<int> existencia { get; set; }
        public Nullable<double> precio { get; set; }
    }
}
