// Stand-in for the maker's Nornevel.Util library, which is not available: the result that the
// controllers fill and return as JSON. The exception is kept for the server side only, so that
// MVC's Json(...) can serialise the rest.
using System;
using System.Web.Script.Serialization;

namespace Nornevel.Util
{
    public class Resultado
    {
        public bool Correcto { get; set; }
        public string Mensaje { get; set; }
        public object Objeto { get; set; }
        [ScriptIgnore]
        public Exception Excepcion { get; set; }
    }
}
