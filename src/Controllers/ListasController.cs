/*
 * Serves the list and public-version pages, and turns an uploaded Word file into a redacted copy.
 * VersionPublica decrypts a login token and fills ViewBag with the user, the room, the role and
 * permission flags, reading names through two database helpers. ConvertirVersionPublica saves the
 * upload under VersionesPublicas and rewrites the main document XML so that each span marked with
 * double bars is replaced. BuscarListaSimple computes a one-month date range and returns a
 * stored-procedure result as JSON.
 */
using DocumentFormat.OpenXml.Packaging;
using Oware.Util;
using Reexpediciones.Models;
using Spire.Doc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public class ListasController : Controller
    {

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult BusquedaSimp()
        {
            return View();
        }
        /// <summary>
        /// Returns the rows of the csp_Obtener_Usuario procedure for one id; callers take element
        /// 0, so an id with no row makes them throw.
        /// </summary>
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            SentenciasEntities sentencias = new SentenciasEntities();
            // With proxy creation off, Entity Framework returns plain entity objects rather than
            // runtime proxy subclasses.
            sentencias.Configuration.ProxyCreationEnabled = false;
            return sentencias.csp_Obtener_Usuario(id).ToList();

          

        }
        public ActionResult VersionPub()
        {
            return View();
        }
        /// <summary>
        /// The token is expected to decrypt to a text whose first ';' segment holds comma-separated
        /// "key:value" user fields and whose optional second segment lists permission codes.
        /// </summary>
        public ActionResult VersionPublica(string token)
        {
 
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var Desencryptarstring = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");


            string[] ArregloCadenaLogeo = Desencryptarstring.Split(';');
            if (ArregloCadenaLogeo.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
           
            // Fields are read by position: 0 is the user id, 2 the room id and 3 the room name, so
            // a first segment with fewer than four fields throws an index error.
            string[] UsuarioLogeado = ArregloCadenaLogeo[0].Split(',');

            //Si existen mas de 2 permisos se divide en ,

            ViewBag.Logeado = true;
            ViewBag.token = token;
            // Only the part after the first ':' is used, so a field "x:7" yields "7".
            ViewBag.idUsuario = UsuarioLogeado[0].Split(':')[1];
            ViewBag.Usuario = ObtenerUsuario(int.Parse(UsuarioLogeado[0].Split(':')[1]))[0].Nombre ;
            ViewBag.Sala = UsuarioLogeado[3].Split(':')[1];
            ViewBag.idSala = UsuarioLogeado[2].Split(':')[1];
            // ObtenerRol returns null when the user has no matching role, and reading Nombre then
            // throws.
            ViewBag.Rol = ObtenerRol(int.Parse(UsuarioLogeado[0].Split(':')[1])).Nombre;

            // Without a second segment no permission flag is set, and the views then read those
            // ViewBag entries as null.
            if (ArregloCadenaLogeo.Length>1)
            {
                string[] ArregloPermisos = ArregloCadenaLogeo[1].Split(',');
                foreach (var permiso in ArregloPermisos)
                {
                    // Each known code sets one flag to true; unknown codes fall through without
                    // effect, and repeated codes just set the same flag again.
                    switch (permiso)
                    {
                        case "p1":
                            ViewBag.Expediente = true;
                            break;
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
                        case "p24":
                            ViewBag.ListaSala = true;
                            break;
                        case "p25":
                            ViewBag.Criterios = true;
                            break;
                        case "p26":
                            ViewBag.ListaCriterios = true;
                            break;
                        case "p28":
                            ViewBag.Exhorto = true;
                            break;
                        case "p29":
                            ViewBag.Correspondencia = true;
                            break;
                }

                }

            }

            return View();
        }

        /// <summary>
        /// Joins Usuarios to Rol_seguridad on idRol, keeps the row for this user id and returns its
        /// role, or null when there is none.
        /// </summary>
        public Rol_seguridad ObtenerRol(int id)
        {
            SentenciasEntities sentencias = new SentenciasEntities();
            sentencias.Configuration.ProxyCreationEnabled = false;
            return sentencias.Usuarios.Join(sentencias.Rol_seguridad, u => u.idRol, rol => rol.id, (u, rol) => new { u = u, rol = rol }).Where(h => h.u.id == id).Select(h => h.rol).FirstOrDefault();



        }

        /// <summary>
        /// Only the first uploaded file is handled; Tipo 1 covers each marked span with a black
        /// block of fixed legal text, and any other value deletes the span.
        /// </summary>
        public ActionResult ConvertirVersionPublica(Base64File[] archivos, int Tipo = 1)
        {
            Resultado Resultado = new Resultado();
            Resultado.Correcto = false;

            string ServerPath = "";


            // A Word file is one whose extension is Word's, not any name that holds ".doc".
            if (!new[] { ".doc", ".docx" }.Contains(Path.GetExtension(archivos[0].filename).ToLower()))
            {
                Resultado.Mensaje = "Solo se aceptan archivos de Word";
                return Json(Resultado, JsonRequestBehavior.AllowGet);
            }


            // The folder is created on first use by ValidarRuta before the file is written into
            // it.
            ServerPath = Server.MapPath("~/VersionesPublicas/");
            //guardando docx
            ValidarRuta(ServerPath);
            // The current time, down to the second, is prefixed to the file name, so uploads with
            // the same name in different seconds get different stored files.
            string nombreArchivo = DateTime.Now.ToString("hhmmssddMMyyyy") + Path.GetFileName(archivos[0].filename);
            archivos[0].Guardar(ServerPath + "/" + nombreArchivo);
            string extension = Path.GetExtension(archivos[0].filename);

            try
            {
              

                // Opened editable so the main part can be rewritten in place.
                using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(ServerPath + "/" + nombreArchivo, true))
                {
                    string docText = null;
                    using (StreamReader sr = new StreamReader(wordprocessingDocument.MainDocumentPart.GetStream()))
                    {
                        docText = sr.ReadToEnd();
                    }

                    // Each pass takes the first "||" and the next "||" after it as one span; when
                    // no closing marker is left, the loop stops.
                    while (docText.IndexOf("||") > 0)
                    {
                        if (docText.IndexOf("||") > 0)
                        {
                            int si = docText.IndexOf("||");
                            int sf = docText.IndexOf("||", si + 1);
                            if (sf > -1)
                            {
                                // The span includes both markers, e.g. for "A ||Juan|| B" si is 2,
                                // sf is 8, and the length 8 - 2 + 2 = 8 gives "||Juan||".
                                string busca = docText.Substring(si, sf - si + 2);
                                int[] conteo = PalabrasCaracteres(busca);
                                // Color Negro de fondo
                                string remplazar = "";
                                if (Tipo == 1)
                                {
                                    // The text closes the current w:t and w:r, adds a highlighted
                                    // run and then opens a new run and w:t, so the XML stays
                                    // balanced only when both markers lie inside one w:t element.
                                    remplazar = "</w:t></w:r><w:r w:rsidR=\"00500B1A\" w:rsidRPr=\"00500B1A\"><w:rPr><w:rFonts w:ascii=\"Arial\" w:hAnsi=\"Arial\" w:cs=\"Arial\"/><w:bCs/><w:color w:val=\"FFFFFF\" w:themeColor=\"background1\"/><w:sz w:val=\"22\"/><w:szCs w:val=\"22\"/><w:highlight w:val=\"black\"/><w:lang w:eastAsia=\"es-MX\"/></w:rPr><w:t>Eliminado: datos personales. Fundamento legal: Artículo 72 de la Ley de Transparencia y Acceso a la Información Pública del Estado de Veracruz; 3 fracción X, 12, 13, 14 y 42 de la Ley de Protección de Datos Personales en Posesión de Sujetos Obligados para el Estado de Veracruz, por tratarse de información que hace identificada o identificable a una persona física.</w:t></w:r><w:r w:rsidR=\"006B622D\" w:rsidRPr=\"006B622D\"><w:rPr><w:rFonts w:ascii=\"Arial\" w:hAnsi=\"Arial\" w:cs=\"Arial\"/><w:color w:val=\"333333\"/><w:sz w:val=\"21\"/><w:szCs w:val=\"21\"/><w:shd w:val=\"clear\" w:color=\"auto\" w:fill=\"FFFFFF\"/></w:rPr><w:t>";

                                }
                                else
                                {
                                    remplazar = "";
                                }


                                //Buscando busca y remplazando con remplazar
                                docText = docText.Replace(busca, remplazar);

                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // FileMode.Create truncates the part, so the whole edited XML replaces the old
                    // content.
                    using (StreamWriter sw = new StreamWriter(wordprocessingDocument.MainDocumentPart.GetStream(FileMode.Create)))
                    {
                        sw.Write(docText);
                    }

                    wordprocessingDocument.Close();
                }


                // Objeto carries the stored file name; on any exception Correcto stays false and
                // the exception travels in the JSON instead.
                Resultado.Correcto = true;
                Resultado.Objeto = nombreArchivo;

            }
            catch (Exception ex)
            {
                Resultado.Excepcion = ex;
            }
            finally
            {

            }
            

            return Json(Resultado, JsonRequestBehavior.AllowGet);
        }
                             
        public ActionResult BuscarListaSimple(int Sala, DateTime FechaI)
        {
            Resultado Resultado = new Resultado();

            if (FechaI.Day > 1)
            {
                FechaI = FechaI.AddDays(1);
            }

            // Adding one month and taking one day off gives the day before the same date next
            // month, e.g. 1 March runs to 31 March.
            DateTime FechaF = FechaI.AddMonths(1);
            FechaF = FechaF.AddDays(-1);
            List<sp_buscaLista_Simple_mes_Result> Lista = GetLista_simple(Sala, FechaI, FechaF);

            if (Lista.Count > 0)
            {

                Resultado.Correcto = true;
                Resultado.Objeto = Lista;
            }
            else
            {
                Resultado.Correcto = false;
                Resultado.Objeto = null;
            }

            return Json(Lista, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Calls the sp_buscaLista_Simple_mes procedure with the room and both ends of the date
        /// range and materialises the rows.
        /// </summary>
        public List<sp_buscaLista_Simple_mes_Result> GetLista_simple(int Sala, DateTime FechaI, DateTime FechaF)
        {
            ListasAcuerdosEntities sentencias = new ListasAcuerdosEntities();

            return sentencias.sp_buscaLista_Simple_mes( idSala: Sala, FechaLista: FechaI, FechaLista_F: FechaF).ToList();

        }


        #region Metodos
        /// <summary>
        /// Creates the folder when it is missing; it returns true in every case, and a failure
        /// surfaces as an exception.
        /// </summary>
        public bool ValidarRuta(string Ruta)
        {
            if (!Directory.Exists(Ruta))
            {
                Directory.CreateDirectory(Ruta);
            }
            return true;
        }

        /// <summary>
        /// Counts each space or period as a word break and treats the other characters as letters,
        /// e.g. "||Ana Paz.||" (12 characters, 2 breaks) gives [2, 10].
        /// </summary>
        public static int[] PalabrasCaracteres(string frase)
        {
            int Palabras = 0;
            int Caracteres = 0;
            int[] conteo;
            for (int i = 0; i < frase.Length; i++)
            {
                if (frase[i] == ' ' || frase[i] == '.')
                {
                    Palabras++;
                }
            }
            conteo = new int[2];
            Caracteres = frase.Length - (Palabras);
            conteo[0] = Palabras;
            conteo[1] = Caracteres;
            return conteo;
        }


        #endregion
    }
}
