/*
 * Holds one article row in which nullable columns are Nullable<int>, imagen is raw bytes, and a
 * collection holds its DetalleSolicitudes lines.
 */
using System;
using System.Collections.Generic;

namespace Reexpediciones.Models.Almacen
{
    public class Articulos
    {
        public Articulos()
        {
            // Starting with an empty set means a new article can take detail lines without a null
            // check.
            this.DetalleSolicitudes = new HashSet<DetalleSolicitudes>();
        }
    
        public int idArticulo { get; set; }
        public string codigoBarras { get; set; }
        public string descripcion { get; set; }
        public string marca { get; set; }
        public Nullable<int> categoria { get; set; }
        public string presentacion { get; set; }
        public Nullable<int> contenidoNeto { get; set; }
        public string unidadMedida { get; set; }
        public byte[] imagen { get; set; }
        public Nullable<int> idPartida { get; set; }
    
        public virtual ICollection<DetalleSolicitudes> DetalleSolicitudes { get; set; }
    }
}
