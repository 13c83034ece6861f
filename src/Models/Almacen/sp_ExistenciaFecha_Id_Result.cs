/*
 * Receives one row from AlmacenEntities.sp_ExistenciaFecha_Id. Its properties match
 * sp_ExistenciaFecha_Result one for one, but the two are separate types, so a row from one
 * procedure must be copied field by field to become the other.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class sp_ExistenciaFecha_Id_Result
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
