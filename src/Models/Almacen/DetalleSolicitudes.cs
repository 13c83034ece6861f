/*
 * Holds one requested article within a Solicitud. Unlike the other line types, its ids, Cantidad
 * and activo are non-nullable, while Surtido may be null.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class DetalleSolicitudes
    {
        public int id { get; set; }
        public int idSolicitud { get; set; }
        public int idArticulo { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public Nullable<int> Surtido { get; set; }
        public bool activo { get; set; }
    
        public virtual Articulos Articulos { get; set; }
        public virtual Solicitud Solicitud { get; set; }
    }
}
