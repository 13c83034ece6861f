/*
 * Receives one row from AlmacenEntities.csp_DetalleSolicitudes. It pairs request fields named as
 * in Solicitud with line fields named as in DetalleSolicitudes, and adds Articulo as text.
 * FechaSurtido and Surtido may be null.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class csp_DetalleSolicitudes_Result
    {
        public int idSolicitud { get; set; }
        public string Usuario { get; set; }
        public System.DateTime FechaSolicitud { get; set; }
        public Nullable<System.DateTime> FechaSurtido { get; set; }
        public string Estatus { get; set; }
        public int idDetalle { get; set; }
        public int idArticulo { get; set; }
        public string Articulo { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public Nullable<int> Surtido { get; set; }
    }
}
