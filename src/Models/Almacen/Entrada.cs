/*
 * Holds one Entrada header row keyed by idEntrada, which DetalleEntrada lines repeat in their own
 * idEntrada. Every value-type column except the key is nullable, and the folio, licitacion,
 * factura and name fields are plain strings.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class Entrada
    {
        public int idEntrada { get; set; }
        public string folioEntrada { get; set; }
        public Nullable<System.DateTime> fechaEntrada { get; set; }
        public Nullable<int> tipoEntrada { get; set; }
        public string licitacion { get; set; }
        public Nullable<int> idProveedor { get; set; }
        public string factura { get; set; }
        public string entrego { get; set; }
        public string recibio { get; set; }
        public string observaciones { get; set; }
        public Nullable<int> noEntregaLicitacion { get; set; }
    }
}
