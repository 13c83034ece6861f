/*
 * Holds one Salida header row keyed by idSalida, which DetalleSalida lines repeat in their own
 * idSalida. fechaSalida is the only nullable value column, and all the others are strings.
 */
using System;

namespace Reexpediciones.Models.Almacen
{
    public class Salida
    {
        public int idSalida { get; set; }
        public string folio { get; set; }
        public string numOficio { get; set; }
        public Nullable<System.DateTime> fechaSalida { get; set; }
        public string destino { get; set; }
        public string autorizo { get; set; }
        public string entrego { get; set; }
        public string recibe { get; set; }
        public string observaciones { get; set; }
    }
}
