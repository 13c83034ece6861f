/*
 * Every value here is a public string field, not a property, including ValidDesde, ValidoHasta and
 * TamanoClave, so callers must parse those before comparing them.
 */
namespace Reexpediciones.Models
{
    public partial class DatosCer
    {
        public string RFC;
        public string CURP;
        public string Persona;
        public string Emisor;
        public string ValidDesde;
        public string ValidoHasta;
        public string TamanoClave;
        public string NumeroSerie;
        public string Hash;
        public string FirmaAcuerdo;
    }
}
