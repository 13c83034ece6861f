/*
 * Turns an array of permission codes into boolean flags on the controller's ViewBag, so views
 * rendered later in the same request can test them. The single method walks the array once. Each
 * code that matches a case sets one named flag to true, and codes it does not know are skipped.
 * Flags are only raised here, never cleared, so the outcome is the union of all codes given and
 * their order does not matter.
 */
using System;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Takes the caller's codes and returns true in every path that completes. An empty array
        /// sets no flag and still returns true. A null array throws when Length is read, before any
        /// flag is touched.
        /// </summary>
        public bool AsignarPermisos(string[] permiso)
        {

            // Repeated codes do no harm, because setting a flag to true twice leaves it true. For
            // example, {"p1", "p6", "p1"} leaves Expediente and SegundaInstancia true and every
            // other flag as it was before the call.
            for (var i = 0; i < permiso.Length; i++)
            {
                // Matching is exact and case-sensitive string equality, so "P1" or "p1 " matches
                // no case. A null element also matches nothing and is passed over, because the
                // switch has no default branch.
                switch (permiso[i])
                {
                    // Each case maps one code to one ViewBag member. A flag this method does not
                    // raise keeps whatever value it already had. If nothing set it, ViewBag reads
                    // it back as null rather than false, so a view may see true or null.
                    case "p1":
                        ViewBag.Expediente = true;
                        break;
                    // The codes are not contiguous. There are no cases for p2, p3, p21 or p64, so
                    // those codes raise nothing and fall through the switch like any unknown
                    // string.
                    case "p4":
                        ViewBag.PrimeraInstancia = true;
                        break;

                    case "p5":
                        ViewBag.ListaPrimera = true;
                        break;
                    case "p6":
                        ViewBag.SegundaInstancia = true;
                        break;
                    case "p7":
                        ViewBag.ListaSegunda = true;
                        break;
                    case "p8":
                        ViewBag.RecursoRevision = true;
                        break;
                    case "p9":
                        // ViewBag members are resolved by name at run time, and nothing at compile
                        // time ties this name to the view that reads it. A view must therefore use
                        // exactly the spelling written here, as with Admininstrar and
                        // VerPficialia, or it reads null.
                        ViewBag.Admininstrar = true;
                        break;
                    case "p10":
                        ViewBag.CuadernoAmparo = true;
                        break;
                    case "p11":
                        ViewBag.RecursoAmparo = true;
                        break;
                    case "p12":
                        ViewBag.ListaAmparo = true;
                        break;
                    case "p13":
                        ViewBag.ListaPonencia = true;
                        break;
                    case "p14":
                        ViewBag.IndicadorJurisdiccional = true;
                        break;
                    case "p15":
                        ViewBag.ListaSegPend = true;
                        break;
                    case "p16":
                        ViewBag.ListaSegRes = true;
                        break;
                    case "p17":
                        ViewBag.ListaAmpPend = true;
                        break;
                    case "p18":
                        ViewBag.ListaAmpRes = true;
                        break;
                    case "p19":
                        ViewBag.Estadistica = true;
                        break;
                    case "p20":
                        ViewBag.ListaEstadistica = true;
                        break;
                    case "p22":
                        ViewBag.CapturarOficialia = true;
                        break;
                    case "p23":
                        ViewBag.VerPficialia = true;
                        break;
                    case "p24":
                        ViewBag.ListaSala = true;
                        break;
                    case "p25":
                        ViewBag.Criterios = true;
                        break;
                    case "p26":
                        ViewBag.ListaCriterios = true;
                        break;
                    case "p27":
                        ViewBag.AprobarCriterios = true;
                        break;
                    case "p28":
                        ViewBag.Exhorto = true;
                        break;
                    case "p29":
                        ViewBag.Correspondencia = true;
                        break;
                    case "p30":
                        ViewBag.ConsultaSala = true;
                        break;
                    case "p31":
                        ViewBag.ListaMagistrados = true;
                        break;
                    case "p32":
                        ViewBag.ActuariaBitacora = true;
                        break;
                    case "p33":
                        ViewBag.ActuarioConsulta = true;
                        break;
                    case "p34":
                        ViewBag.CalendarioAudiencias = true;
                        break;
                    case "p35":
                        ViewBag.AsignarProy = true;
                        break;
                    case "p36":
                        ViewBag.EstadisticaTCA = true;
                        break;
                    // From p37 through p48 the codes come in pairs. Each odd code sets a Captura_
                    // flag and the even code after it sets the matching Lista_ flag; for example,
                    // p41 sets Captura_CuadernoEje and p42 sets Lista_CuadernoEje.
                    case "p37":
                        ViewBag.Captura_LibroOficio = true;
                        break;
                    case "p38":
                        ViewBag.Lista_LibroOficio = true;
                        break;
                    case "p39":
                        ViewBag.Captura_CuadernoAux = true;
                        break;
                    case "p40":
                        ViewBag.Lista_CuadernoAux = true;
                        break;
                    case "p41":
                        ViewBag.Captura_CuadernoEje = true;
                        break;
                    case "p42":
                        ViewBag.Lista_CuadernoEje = true;
                        break;
                    case "p43":
                        ViewBag.Captura_Reasignar = true;
                        break;
                    case "p44":
                        ViewBag.Lista_Reasignar = true;
                        break;
                    case "p45":
                        ViewBag.Captura_LibroOficioActuario = true;
                        break;
                    case "p46":
                        ViewBag.Lista_LibroOficioActuario = true;
                        break;
                    case "p47":
                        ViewBag.Captura_LibroOficioSepomex = true;
                        break;
                    case "p48":
                        ViewBag.Lista_LibroOficioSepomex = true;
                        break;
                    // Here the pairing ends. p49, p52, p53 and p56 each set only a Lista_ flag and
                    // have no Captura_ counterpart.
                    case "p49":
                        ViewBag.Lista_CuadernoAmpDir = true;
                        break;
                    case "p50":
                        ViewBag.Captura_Interlocutorias = true;
                        break;
                    case "p51":
                        ViewBag.Lista_Interlocutorias = true;
                        break;
                    case "p52":
                        ViewBag.Lista_CuadernoInej = true;
                        break;
                    case "p53":
                        ViewBag.Lista_CuadernoAcum = true;
                        break;
                    case "p54":
                        ViewBag.Captura_Abogados = true;
                        break;
                    case "p55":
                        ViewBag.Lista_Abogados = true;
                        break;

                    case "p56":
                        ViewBag.Lista_Boletin = true;
                        break;
                    case "p57":
                        ViewBag.Captura_AmparoIndirecto = true;
                        break;
                    case "p58":
                        ViewBag.Lista_AmparoIndirecto = true;
                        break;
                    case "p59":
                        ViewBag.Captura_SentenciaSS = true;
                        break;
                    case "p60":
                        ViewBag.Lista_SentenciaSS = true;
                        break;
                    case "p61":
                        ViewBag.CapturarSesionSS = true;
                        break;
                    case "p62":
                        ViewBag.Archivo = true;
                        break;
                    case "p63":
                        ViewBag.ListaAcuerdos = true;
                        break;
                    // p65 is the highest code handled. Any larger code, such as "p66", matches no
                    // case and is ignored.
                    case "p65":
                        ViewBag.ListaExpedienteAbogado = true;
                        break;

                }


            }
            // The constant result does not tell the caller which codes matched or whether any did.
            // The method's whole effect is the set of flags left on ViewBag, and those reach a
            // view only if this call runs before that view is rendered.
            return true;

        }
    }
}
