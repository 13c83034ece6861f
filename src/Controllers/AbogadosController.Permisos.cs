/*
 * Turns a list of permission codes into true flags on ViewBag, so that views rendered later in the
 * same request can tell which menus and screens to show. AsignarPermisos is the only method here.
 * It walks the codes once and maps each known code to one fixed ViewBag member. Flags are only
 * ever set to true and never cleared, so the result depends on which codes are present and not on
 * their order. A view that reads a flag whose code was absent gets null from the dynamic ViewBag
 * rather than false. The many imports are shared with the rest of the partial controller; this
 * method uses only the MVC ViewBag.
 */
using System.Data.Entity.Validation;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Data.Entity;
using Newtonsoft.Json;

using System.ServiceModel;
using System.Web.Security;
using Nornevel.Util;
using System.Security.Cryptography;
using System.Net.Http;

using System.Net.Http.Headers;
using DocumentFormat.OpenXml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Transactions;
using DocumentFormat.OpenXml.Wordprocessing;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using DocumentFormat.OpenXml.Bibliography;
using Org.BouncyCastle.Security;



namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        /// <summary>
        /// Sets one ViewBag flag per recognised entry in permiso and always returns true, whatever
        /// the input. The return value therefore cannot signal whether any permission matched. To
        /// learn what was granted, a caller has to inspect ViewBag afterwards. The flags live on
        /// this controller's ViewBag, so the call must happen before the view is returned for the
        /// flags to reach it.
        /// </summary>
        public bool AsignarPermisos(string[] permiso)
        {
            // A null array throws NullReferenceException at this foreach. An empty array sets
            // nothing and still returns true. Repeated codes just set the same flag to true again,
            // so duplicates have no extra effect.
            foreach (string item in permiso)
            {
                // Matching is exact and case-sensitive: "p1" sets Expediente, but "P1" or " p1"
                // match nothing. A null element also falls through every case. There is no default
                // branch, so unknown codes are ignored without error.
                switch (item)
                {
                    // Each case maps one code to exactly one flag, and no code sets more than one.
                    // For example, {"p4", "p9"} leaves PrimeraInstancia and Admininstrar true and
                    // every other flag unset.
                    case "p1":
                        ViewBag.Expediente = true;
                        break;
                    // The numbering skips p2 and p3, so those codes, if sent, set nothing.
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
                    // No case exists for p21 between p20 and p22, so that code is ignored like any
                    // other unknown value.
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
                    // p64 has no case, so the jump from p63 to p65 means a "p64" entry changes no
                    // flag.
                    case "p65":
                        ViewBag.ListaExpedienteAbogado = true;
                        break;
                }
            }

            // The result is true even when nothing matched or the array was empty, so a caller
            // cannot use it to detect a user with no permissions.
            return true;
        }
    }
}
