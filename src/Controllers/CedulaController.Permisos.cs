/*
 * Turns an array of permission codes into boolean flags on the controller's ViewBag, so that a
 * view rendered from this controller can decide which sections and menu entries to show. A single
 * method walks the codes once and sets one named flag per recognised code. The flags are state on
 * this controller instance, so the method has to run on the same instance that then builds the
 * view. Nothing here reads the flags back.
 */
using System;
using System.Web.Mvc;
using System.Security.Principal;
using System.Web;
using System.Security.Cryptography;
using Reexpediciones.Models;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Reexpediciones.Models.Reportes;
using Org.BouncyCastle.Crypto.Engines;


namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        /// <summary>
        /// Sets a ViewBag flag to true for each recognised code in the array and returns true in
        /// every case that completes, so the result says nothing about which codes matched. For
        /// example, the array {"p1", "p9", "x"} sets Expediente and Admininstrar and ignores "x". A
        /// null array throws NullReferenceException at the foreach. An empty array sets nothing.
        /// </summary>
        public bool AsignarPermisos(String[] permiso)
        {
            // Codes are handled one at a time and independently, so their order does not matter. A
            // duplicate code only sets the same flag to true again.
            foreach (String p in permiso)
            {
                // Matching is exact and case-sensitive string comparison, so "P1" or " p1" matches
                // no case. A code with no case, such as "p2", "p3", "p21" or "p64", falls through
                // the switch without effect.
                switch (p)
                {
                    // Each case only ever assigns true. A flag whose code is absent is never
                    // written, so on the dynamic ViewBag it reads as null rather than false. Views
                    // therefore have to treat a missing flag as not granted.
                    case "p1":
                        ViewBag.Expediente = true;
                        // Inside a switch within a loop, continue moves straight to the next code
                        // in the array. Here it has the same effect as break, because no
                        // statements follow the switch inside the loop.
                        continue;
                    case "p4":
                        ViewBag.PrimeraInstancia = true;
                        continue;
                    case "p5":
                        ViewBag.ListaPrimera = true;
                        continue;
                    case "p6":
                        ViewBag.SegundaInstancia = true;
                        continue;
                    case "p7":
                        ViewBag.ListaSegunda = true;
                        continue;
                    case "p8":
                        ViewBag.RecursoRevision = true;
                        continue;
                    case "p9":
                        // The ViewBag property names are used exactly as spelled, and any view
                        // that reads a flag must use the same spelling to see it.
                        ViewBag.Admininstrar = true;
                        continue;
                    case "p10":
                        ViewBag.CuadernoAmparo = true;
                        continue;
                    case "p11":
                        ViewBag.RecursoAmparo = true;
                        continue;
                    case "p12":
                        ViewBag.ListaAmparo = true;
                        continue;
                    case "p13":
                        ViewBag.ListaPonencia = true;
                        continue;
                    case "p14":
                        ViewBag.IndicadorJurisdiccional = true;
                        continue;
                    case "p15":
                        ViewBag.ListaSegPend = true;
                        continue;
                    case "p16":
                        ViewBag.ListaSegRes = true;
                        continue;
                    case "p17":
                        ViewBag.ListaAmpPend = true;
                        continue;
                    case "p18":
                        ViewBag.ListaAmpRes = true;
                        continue;
                    case "p19":
                        ViewBag.Estadistica = true;
                        continue;
                    case "p20":
                        ViewBag.ListaEstadistica = true;
                        continue;
                    case "p22":
                        // "p22" and "p23" form a pair of flags. Each is granted only by its own
                        // code, and having one does not imply the other.
                        ViewBag.CapturarOficialia = true;
                        continue;
                    case "p23":
                        ViewBag.VerPficialia = true;
                        continue;
                    case "p24":
                        ViewBag.ListaSala = true;
                        continue;
                    case "p25":
                        ViewBag.Criterios = true;
                        continue;
                    case "p26":
                        ViewBag.ListaCriterios = true;
                        continue;
                    case "p27":
                        ViewBag.AprobarCriterios = true;
                        continue;
                    case "p28":
                        ViewBag.Exhorto = true;
                        continue;
                    case "p29":
                        ViewBag.Correspondencia = true;
                        continue;
                    case "p30":
                        ViewBag.ConsultaSala = true;
                        continue;
                    case "p31":
                        ViewBag.ListaMagistrados = true;
                        continue;
                    case "p32":
                        ViewBag.ActuariaBitacora = true;
                        continue;
                    case "p33":
                        ViewBag.ActuarioConsulta = true;
                        continue;
                    case "p34":
                        ViewBag.CalendarioAudiencias = true;
                        continue;
                    case "p35":
                        ViewBag.AsignarProy = true;
                        continue;
                    case "p36":
                        ViewBag.EstadisticaTCA = true;
                        continue;
                    // From "p37" on, most codes come in pairs, capture then list, each setting its
                    // own flag. Granting a capture code does not grant the matching list flag.
                    case "p37":
                        ViewBag.Captura_LibroOficio = true;
                        continue;
                    case "p38":
                        ViewBag.Lista_LibroOficio = true;
                        continue;
                    case "p39":
                        ViewBag.Captura_CuadernoAux = true;
                        continue;
                    case "p40":
                        ViewBag.Lista_CuadernoAux = true;
                        continue;
                    case "p41":
                        ViewBag.Captura_CuadernoEje = true;
                        continue;
                    case "p42":
                        ViewBag.Lista_CuadernoEje = true;
                        continue;
                    case "p43":
                        ViewBag.Captura_Reasignar = true;
                        continue;
                    case "p44":
                        ViewBag.Lista_Reasignar = true;
                        continue;
                    case "p45":
                        ViewBag.Captura_LibroOficioActuario = true;
                        continue;
                    case "p46":
                        ViewBag.Lista_LibroOficioActuario = true;
                        continue;
                    case "p47":
                        ViewBag.Captura_LibroOficioSepomex = true;
                        continue;
                    case "p48":
                        ViewBag.Lista_LibroOficioSepomex = true;
                        continue;
                    case "p49":
                        ViewBag.Lista_CuadernoAmpDir = true;
                        continue;
                    case "p50":
                        ViewBag.Captura_Interlocutorias = true;
                        continue;
                    case "p51":
                        ViewBag.Lista_Interlocutorias = true;
                        continue;
                    case "p52":
                        ViewBag.Lista_CuadernoInej = true;
                        continue;
                    case "p53":
                        ViewBag.Lista_CuadernoAcum = true;
                        continue;
                    case "p54":
                        ViewBag.Captura_Abogados = true;
                        continue;
                    case "p55":
                        ViewBag.Lista_Abogados = true;
                        continue;
                    case "p56":
                        ViewBag.Lista_Boletin = true;
                        continue;
                    case "p57":
                        ViewBag.Captura_AmparoIndirecto = true;
                        continue;
                    case "p58":
                        ViewBag.Lista_AmparoIndirecto = true;
                        continue;
                    case "p59":
                        ViewBag.Captura_SentenciaSS = true;
                        continue;
                    case "p60":
                        ViewBag.Lista_SentenciaSS = true;
                        continue;
                    case "p61":
                        ViewBag.CapturarSesionSS = true;
                        continue;
                    // "p62" and "p63" set unpaired flags. Archivo and ListaAcuerdos each depend
                    // only on their own code.
                    case "p62":
                        ViewBag.Archivo = true;
                        continue;
                    case "p63":
                        ViewBag.ListaAcuerdos = true;
                        continue;
                    // "p65" is the highest code this switch recognises. Any higher code is skipped
                    // like any other unknown value.
                    case "p65":
                        ViewBag.ListaExpedienteAbogado = true;
                        continue;
                }
            }
            // The constant result cannot signal a bad or unknown code. A caller that needs to know
            // whether a permission was granted has to inspect the individual ViewBag flags.
            return true;
        }
    }
}
