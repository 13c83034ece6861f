/*
 * Holds one request header together with its DetalleSolicitudes lines. FechaSolicitud is required,
 * while FechaSurtido stays null until set.
 */
using System;
using System.Collections.Generic;

namespace Reexpediciones.Models.Almacen
{
    public class Solicitud
    {
        public Solicitud()
        {
            // The empty set lets a new request collect lines without a null check.
            this.DetalleSolicitudes = new HashSet<DetalleSolicitudes>();
        }
    
        public int id { get; set; }
        public string Usuario { get; set; }
        public System.DateTime FechaSolicitud { get; set; }
        public Nullable<System.DateTime> FechaSurtido { get; set; }
        public string Estatus { get; set; }
    
        public virtual ICollection<DetalleSolicitudes> DetalleSolicitudes { get; set; }
    }
}
