/*
 * Serves the pages and JSON endpoints used to capture, list and approve criteria records together
 * with their attached precedents. The page actions decrypt a token, split it into user fields and
 * permission codes, confirm the user exists, and fill ViewBag with the name, hall, role and menu
 * flags before returning the view. The JSON actions read through stored procedures on dbCriterios.
 * GuardarCriterio saves a criterion and then brings each of its four precedent lists in line with
 * what the client sent. GenerarAcuse renders a PDF acknowledgement from an RDLC report, and the
 * remaining actions create, fill and close committee sessions. Every JSON answer is a Resultado
 * carrying Correcto, Objeto and, on failure, the caught exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Seguridad;
using Oware.Util;
using Microsoft.Reporting.WebForms;
using System.Data.SqlClient;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public class CriteriosController : Controller
    {
        /// <summary>
        /// Context for the user, role and area tables. It is read by the token checks and by
        /// ObtenerAreas.
        /// </summary>
        private SentenciasEntities db = new SentenciasEntities();
        /// <summary>
        /// Context for criteria, precedents, documents and committee sessions. The Get* helpers
        /// switch off its proxy creation, and that setting stays off for the rest of this
        /// controller's life.
        /// </summary>
        private CriteriosEntities dbCriterios = new CriteriosEntities();
        // GET: Criterios
        public ActionResult Index(string token, int? idCriterio = null)
        {
                
            // The view always receives a number here: 0 when the query string has no idCriterio.
            if(idCriterio != null)
            ViewBag.idCriterio = idCriterio;
            else
            ViewBag.idCriterio = 0;
            // Without a token there is no user data to read, so the request goes back to the
            // Sentencias home page.
            if (String.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            } else
            {
               
                // The decrypted text is split on ';'. The first segment holds the comma-separated
                // user fields, each written as name:value, and the optional second segment holds
                // the permission codes.
                string Des = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                string[] DesDatos = Des.Split(';');
                
                if (DesDatos.Length == 0)
                {
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    string[] DatosUser;
                    // Only the value after the first ':' of each field is used, and fields are
                    // taken by position. For example, "a:12,b:x,c:3,d:Sala Uno" gives user id
                    // "12", idSala "3" and Sala "Sala Uno", while the second field is ignored.
                    DatosUser = DesDatos[0].Split(',');
                    ViewBag.Logeado = true;
                    ViewBag.token = token;
                    ViewBag.idUsuario = DatosUser[0].Split(':')[1];
                    // The user id must be numeric, because int.Parse throws on anything else and
                    // nothing here catches it. An id with no row in the user procedure sends the
                    // request back to the home page.
                    List<csp_Obtener_Usuario_Result> acceso = ObtenerUsuario(int.Parse(DatosUser[0].Split(':')[1]));
                    if (acceso.Count == 0)
                    {
                        return RedirectToAction("Index", "Sentencias");
                    }
                    else
                    {
                        ViewBag.Usuario = acceso[0].Nombre;
                        // The first segment needs at least four comma fields, or indexing [3]
                        // throws.
                        ViewBag.Sala = DatosUser[3].Split(':')[1];
                        ViewBag.idSala = DatosUser[2].Split(':')[1];
                        // ObtenerRol returns null when no role is joined to the user, and reading
                        // Nombre would then throw. In practice every user reaching this page must
                        // have a role.
                        ViewBag.Rol = ObtenerRol(int.Parse(DatosUser[0].Split(':')[1])).Nombre;

                        // A token with no second segment still shows the page, just without any of
                        // the menu flags that AsignarPermisos would set.
                        if (DesDatos.Length > 1)
                        {
                            string[] permiso = DesDatos[1].Split(',');
                            AsignarPermisos(permiso);
                        }
                        return View();
                    }
                }

            }

            
        }

        public ActionResult ModalSesion()
        {
            return View();
        }

        /// <summary>
        /// Does the same token decoding and user check as Index, but sets no idCriterio.
        /// </summary>
        public ActionResult ListaCriterios(string token)
        {

            if (String.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {

                string Des = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                string[] DesDatos = Des.Split(';');

                if (DesDatos.Length == 0)
                {
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    string[] DatosUser;
                    DatosUser = DesDatos[0].Split(',');
                    ViewBag.Logeado = true;
                    ViewBag.token = token;
                    ViewBag.idUsuario = DatosUser[0].Split(':')[1];
                    List<csp_Obtener_Usuario_Result> acceso = ObtenerUsuario(int.Parse(DatosUser[0].Split(':')[1]));
                    if (acceso.Count == 0)
                    {
                        return RedirectToAction("Index", "Sentencias");
                    }
                    else
                    {
                        ViewBag.Usuario = acceso[0].Nombre;
                        ViewBag.Sala = DatosUser[3].Split(':')[1];
                        ViewBag.idSala = DatosUser[2].Split(':')[1];
                        ViewBag.Rol = ObtenerRol(int.Parse(DatosUser[0].Split(':')[1])).Nombre;

                        if (DesDatos.Length > 1)
                        {
                            string[] permiso = DesDatos[1].Split(',');
                            AsignarPermisos(permiso);
                        }
                        return View();
                    }
                }

            }
        }

        /// <summary>
        /// Does the same token decoding and user check as Index, for the approval page.
        /// </summary>
        public ActionResult AprobarCriterios(string token)
        {
            if (String.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {

                string Des = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                string[] DesDatos = Des.Split(';');

                if (DesDatos.Length == 0)
                {
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    string[] DatosUser;
                    DatosUser = DesDatos[0].Split(',');
                    ViewBag.Logeado = true;
                    ViewBag.token = token;
                    ViewBag.idUsuario = DatosUser[0].Split(':')[1];
                    List<csp_Obtener_Usuario_Result> acceso = ObtenerUsuario(int.Parse(DatosUser[0].Split(':')[1]));
                    if (acceso.Count == 0)
                    {
                        return RedirectToAction("Index", "Sentencias");
                    }
                    else
                    {
                        ViewBag.Usuario = acceso[0].Nombre;
                        ViewBag.Sala = DatosUser[3].Split(':')[1];
                        ViewBag.idSala = DatosUser[2].Split(':')[1];
                        ViewBag.Rol = ObtenerRol(int.Parse(DatosUser[0].Split(':')[1])).Nombre;

                        if (DesDatos.Length > 1)
                        {
                            string[] permiso = DesDatos[1].Split(',');
                            AsignarPermisos(permiso);
                        }
                        return View();
                    }
                }

            }
        }

        /// <summary>
        /// Returns a list of lists so the client always receives nested arrays. With no hall given
        /// there is one inner list per area, in the order db.Areas returns them. With a hall given
        /// there is a single inner list.
        /// </summary>
        public ActionResult ObtenerCriterios(int? idsala = null)
        {
            List<List<sp_ListaCriterios_Result>> lista = new List<List<sp_ListaCriterios_Result>>();
            List<sp_ListaCriterios_Result> criteriosSala = new List<sp_ListaCriterios_Result>();
            var resultado = new Resultado();
            if (idsala == null)
            {
                List<Areas> resultArea = ObtenerAreas();
                foreach (var area in resultArea)
                {
                    // The area id goes through its string form to become the int the procedure
                    // expects.
                    int idarea = int.Parse(area.id.ToString());
                    // The area id is the first argument and the second is null. ObtenerCriterio,
                    // GenerarAcuse and GuardarSesión call the same procedure with a null first
                    // argument instead.
                    criteriosSala = dbCriterios.sp_ListaCriterios(idarea, null).ToList();
                    lista.Add(criteriosSala);
                }
            }
            else
            {
                criteriosSala = dbCriterios.sp_ListaCriterios(idsala, null).ToList();
                lista.Add(criteriosSala);
            }

            resultado.Objeto = lista;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerSesiones()
        {
            Resultado resultado = new Resultado();
            // With proxy creation off, the query yields plain entity objects rather than dynamic
            // proxies, which is what Json serializes here.
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            var res = (from s in dbCriterios.Sesiones_Comite select s).ToList();

            resultado.Objeto = res;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Both filters are nullable and pass straight to the procedure unchanged.
        /// </summary>
        public ActionResult ObtenerCriteriosAprobacion(int? idSesion, int? idSala)
        {
            Resultado resultado = new Resultado();
            var res = GetCriteriosAprobacion(idSesion, idSala);

            resultado.Objeto = res;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves the criterion first, because its id keys every precedent and document row. Each
        /// SaveChanges below commits on its own, so an exception part way leaves the earlier steps
        /// stored while the catch reports Correcto false.
        /// </summary>
        public ActionResult GuardarCriterio(Models.Criterios.Criterio criterio, int idUsuario, List<Models.Criterios.Precedentes_Superior> precedente_Superior, List<TesisJurisprudencia> tesis = null, List<Models.Criterios.Precedentes_Primera> precedente_Primera = null, List<Precedentes_Otros> precedentes_otros = null)
        {
            Resultado resultado = new Resultado();
            Criterio criterioGuardado = new Criterio();
            try
            {
                // Only the user who logged in (Sentencias/Login keeps the id in the session) saves in his name.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");

                // An id above 0 edits an existing row. Only the text fields and the modification
                // stamps change; the Aprobado and Revisado flags keep their values. If no row has
                // that id, FirstOrDefault gives null, the next line throws, and the catch reports
                // the error.
                if (criterio.id > 0)
                {
                    criterioGuardado = dbCriterios.Criterio.Where(c => c.id == criterio.id).FirstOrDefault();
                    criterioGuardado.FechaModif = DateTime.Now;
                    criterioGuardado.idUsuarioModif = idUsuario;
                    criterioGuardado.Rubro = criterio.Rubro;
                    criterioGuardado.Contenido = criterio.Contenido;

                }
                else
                {
                    // A new criterion starts with Revisado false. That is what lets GuardarSesión
                    // attach it to the next committee session.
                    criterioGuardado.idProyectista = idUsuario;
                    criterioGuardado.idUsuarioAlta = idUsuario;
                    criterioGuardado.Activo = true;
                    criterioGuardado.FechaAlta = DateTime.Now;
                    criterioGuardado.Rubro = criterio.Rubro;
                    criterioGuardado.Contenido = criterio.Contenido;
                    criterioGuardado.Aprobado = false;
                    criterioGuardado.Revisado = false;
                    dbCriterios.Criterio.Add(criterioGuardado);
                }
                // Saved before reading id, because a newly added row only gets its
                // database-generated id once SaveChanges has run.
                dbCriterios.SaveChanges();

                int idCriterio = criterioGuardado.id;

                // This is the physical folder for uploaded precedent PDFs. ValidarRuta creates it
                // when it is missing.
                var path = Server.MapPath("~/Precedentes/");


                #region Precedente Sala Superior

                ValidarRuta(path);
                // Each stored precedent whose id is absent from the sent list is soft-deleted: it
                // gets Activo false plus the user and date of removal. GetPrecedenteSuperior also
                // reads every stored file into Base64, so a missing file on disk throws and aborts
                // the save at this point.
                foreach (var pre in GetPrecedenteSuperior(idCriterio))
                {
                    // Unlike the other three lists, this one has no null check, so the request
                    // must include it. A null list throws here and ends in the catch.
                    var enviado = precedente_Superior.Find(y1 => y1.id == pre.id);
                    if (enviado == null)
                    {
                        var res = dbCriterios.Precedente_SalaSuperior.Where(c1 => c1.id == pre.id).FirstOrDefault();
                        if (res != null)
                        {
                            res.idUsuarioElim = idUsuario;
                            res.FechaElim = DateTime.Now;
                            res.Activo = false;
                            dbCriterios.SaveChanges();
                        }
                    }
                }
                foreach (var pre in precedente_Superior)
                {
                    // Items that already carry a criterion id are stored ones and are kept as they
                    // are. Only items with idCriterio 0 are inserted.
                    if (pre.idCriterio > 0 )
                    {
                        continue;
                    }


                    Precedente_SalaSuperior precedente_Sala = new Precedente_SalaSuperior();
                    precedente_Sala.Activo = true;
                    precedente_Sala.FechaAlta = DateTime.Now;
                    precedente_Sala.idCriterio = idCriterio;
                    precedente_Sala.idUsuarioAlta = idUsuario;
                    precedente_Sala.TOCA = pre.TOCA;
                    dbCriterios.Precedente_SalaSuperior.Add(precedente_Sala);
                    // Saved now so precedente_Sala.id exists for the document row's
                    // idNumExpediente.
                    dbCriterios.SaveChanges();
                    // The file name joins the criterion id, document type 1 and the cleaned TOCA.
                    // For criterion 15 and TOCA "12/2020" it becomes "15_1_12_2020.pdf", because
                    // NombreArchivo turns the '/' into '_'.
                    string nombre = idCriterio.ToString() + "_1_" + NombreArchivo(precedente_Sala.TOCA) +".pdf";
                    DocumentosCriterios documentos = new DocumentosCriterios();
                    documentos.idCriterio = idCriterio;
                    documentos.idNumExpediente = precedente_Sala.id;
                    documentos.idTipoDoc = 1;
                    documentos.FechaAregado = DateTime.Now;
                    documentos.IdUsuarioAgregado = idUsuario;
                    // The uploaded content is written to disk before the document row is added.
                    // RutaRemota keeps the path relative to the site root, which
                    // GetPrecedenteSuperior later joins with MapPath("~/").
                    pre.archivo.Guardar(path + nombre);
                    documentos.RutaRemota = "Precedentes/" + nombre;
                    dbCriterios.DocumentosCriterios.Add(documentos);
                    dbCriterios.SaveChanges();
                    precedente_Sala = new Precedente_SalaSuperior();
                    documentos = new DocumentosCriterios();
                }

                #endregion

                #region Precedente Primera Instancia
                // A null list leaves the stored first-instance precedents untouched. An empty
                // list, by contrast, soft-deletes all of them in the loop below.
                if (precedente_Primera == null)
                {

                }
                else
                {
                    foreach (var pre in GetPrecedentePrimera(idCriterio))
                {
                    var enviado = precedente_Primera.Find(y1 => y1.id == pre.id);
                    if (enviado == null)
                    {
                        var res = dbCriterios.Precedente_PrimeraInstancia.Where(x1 => x1.id == pre.id).FirstOrDefault();
                        if (res != null)
                        {
                            res.idUsuarioElim = idUsuario;
                            res.FechaElim = DateTime.Now;
                            res.Activo = false;
                            dbCriterios.SaveChanges();
                        }

                    }
                }
                foreach (var pre in precedente_Primera)
                {
                    if (pre.idCriterio > 0)
                    {
                        continue;
                    }
                    Precedente_PrimeraInstancia precedente_pri = new Precedente_PrimeraInstancia();

                    precedente_pri.Activo = true;
                    precedente_pri.FechaAlta = DateTime.Now;
                    precedente_pri.idCriterio = idCriterio;
                    precedente_pri.idUsuarioAlta = idUsuario;
                    // First-instance precedents are identified by NumExpediente, and that value
                    // also names their file.
                    precedente_pri.NumExpediente = pre.NumExpediente;
                    
                    

                    dbCriterios.Precedente_PrimeraInstancia.Add(precedente_pri);
                    dbCriterios.SaveChanges();
                    // Type code 3 appears both in the file name and in idTipoDoc below. For
                    // example, criterion 15 with expediente "7/2021" gives "15_3_7_2021.pdf".
                    string nombre = idCriterio.ToString() + "_3_" + NombreArchivo(precedente_pri.NumExpediente) + ".pdf";

                    DocumentosCriterios documentos = new DocumentosCriterios();
                    documentos.idCriterio = idCriterio;
                    documentos.idNumExpediente = precedente_pri.id;
                    documentos.idTipoDoc = 3;
                    documentos.FechaAregado = DateTime.Now;
                    documentos.IdUsuarioAgregado = idUsuario;
                    pre.archivo.Guardar(path + nombre);
                    documentos.RutaRemota = "Precedentes/" + nombre;
                    dbCriterios.DocumentosCriterios.Add(documentos);
                    dbCriterios.SaveChanges();

                    precedente_pri = new Precedente_PrimeraInstancia();
                    documentos = new DocumentosCriterios();
                }

                }
                #endregion


                #region Tesis y Jurisprudencia

                // Same null-versus-empty rule as the first-instance list: null skips the whole
                // block, while empty removes every stored thesis.
                if (tesis == null)
                {

                }
                else
                {
                     foreach (var pre in GetPrecedenteTesis(idCriterio))
                {
                    var enviada = tesis.Find(y1 => y1.id == pre.id);
                    if (enviada == null)
                    {
                            var res = dbCriterios.TesisJurisprudencia.Where(x1 => x1.id == pre.id).FirstOrDefault();
                            if (res != null)
                            {
                                res.idUsuarioElim = idUsuario;
                                res.FechaElim = DateTime.Now;
                                res.Activo = false;
                                dbCriterios.SaveChanges();
                            }
                        }
                    }
                    foreach (var tes in tesis)
                {
                    if(tes.idCriterio > 0)
                    {
                        continue;
                    }
                    // The bound thesis object itself is stamped and added as the new entity.
                    // Unlike the two precedent lists, no file or document row is involved.
                    tes.Activo = true;
                    tes.FechaAlta = DateTime.Now;
                    tes.idCriterio = idCriterio;
                    tes.idUsuarioAlta = idUsuario;
                    dbCriterios.TesisJurisprudencia.Add(tes);
                    dbCriterios.SaveChanges();
                }

                }


                #endregion

                #region Precedentes Otros

                // The same sync rules apply to the other precedents: null is skipped, missing ids
                // are soft-deleted, and items with idCriterio 0 are added as they were sent.
                if (precedentes_otros == null)
                {

                }
                else
                {
                     foreach (var otro in GetPrecedenteOtros(idCriterio))
                {
                    var enviado = precedentes_otros.Find(y1 => y1.id == otro.id);
                    if (enviado == null)
                    {
                            var res = dbCriterios.Precedentes_Otros.Where(x1 => x1.id == otro.id).FirstOrDefault();
                            if (res != null)
                            {
                                res.idUsuarioElim = idUsuario;
                                res.FechaElim = DateTime.Now;
                                res.Activo = false;
                                dbCriterios.SaveChanges();
                            }
                        }
                    }
                    foreach (var pre in precedentes_otros)
                {
                    if (pre.idCriterio > 0)
                    {
                        continue;
                    }
                    pre.Activo = true;
                    pre.FechaAlta = DateTime.Now;
                    pre.idCriterio = idCriterio;
                    pre.idUsuarioAlta = idUsuario;
                    dbCriterios.Precedentes_Otros.Add(pre);
                    dbCriterios.SaveChanges();

                }

                }

                

                #endregion


                // The id is returned for both new and edited criteria, so the client can reload or
                // report on the saved record.
                resultado.Objeto = idCriterio;
                resultado.Correcto = true;

            } catch (Exception err)
            {
                resultado.Correcto = false;
                resultado.Excepcion = err;
            }
            
            return Json(resultado, JsonRequestBehavior.AllowGet);
            
        }
        public ActionResult ObtenerCriterio(int idCriterio)
        {

            Resultado resultado = new Resultado();
            Models.Criterios.ResCriterios res = new Models.Criterios.ResCriterios();
            // An id of 0 returns Correcto false with no object. Any other id returns Correcto
            // true, even when GetCriterio finds nothing and Criterio comes back null.
            if (idCriterio == 0)
            {
                resultado.Correcto = false;
            } else
            {
                res.Criterio = GetCriterio(idCriterio);

                // The superior and first-instance lists come with each file's content inlined as
                // Base64, so the response size grows with the attached PDFs.
                res.Precedentes_Superior = GetPrecedenteSuperior(idCriterio);

                res.Precedentes_Primera = GetPrecedentePrimera(idCriterio);

                res.Precedentes_Tesis = GetPrecedenteTesis(idCriterio);

                // This takes the first row of the list procedure filtered by criterion id, and it
                // fills the Proyectista slot of the response.
                res.Proyectista = dbCriterios.sp_ListaCriterios(null, idCriterio).FirstOrDefault();

                res.Precedentes_Otros = GetPrecedenteOtros(idCriterio);

                resultado.Objeto = res;
                resultado.Correcto = true;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Loads the criterion and its four precedent lists, binds them to the RDLC report, renders
        /// a PDF and writes it under ~/Acuses/. The path is returned relative to the site root, for
        /// example "Acuses/15_Acuse_Criterio.pdf".
        /// </summary>
        public ActionResult GenerarAcuse(int idCriterio)
        {
            ReportViewer Visualizador = new ReportViewer();
            Resultado resultado = new Resultado();
            string mimeType = "";
            string codificacion = "";
            string extension = "";
            string[] streams;
            Warning[] warnings;
            try
            {
                var DatosCriterio = dbCriterios.sp_ListaCriterios(null, idCriterio).ToList();
                var Superior = dbCriterios.sp_ObtenerPrecedente_Superior(idCriterio).ToList();
                var Primera = dbCriterios.sp_ObtenerPrecedente_Primera(idCriterio).ToList();
                var Tesis = dbCriterios.sp_ObtenerPrecedente_Tesis(idCriterio).ToList();
                var Otros = dbCriterios.sp_ObtenerPrecedente_Otros(idCriterio).ToList();

                var url = "~/Acuses/";
                Visualizador.LocalReport.DataSources.Clear();
                Visualizador.LocalReport.ReportPath = "";
                Visualizador.LocalReport.ReportPath = Server.MapPath("~/Reportes/Criterios/rptAcuse_Criterio.rdlc");


                // These data source names must match the dataset names defined inside
                // rptAcuse_Criterio.rdlc, or the report cannot bind them.
                ReportDataSource rds1 = new ReportDataSource("DSCriterios", DatosCriterio);
                ReportDataSource rds2 = new ReportDataSource("DSPrecedentePrimera", Primera);
                ReportDataSource rds3 = new ReportDataSource("DSPrecedenteSuperior", Superior);
                ReportDataSource rds4 = new ReportDataSource("DSPrecedenteTesis", Tesis);
                ReportDataSource rds5 = new ReportDataSource("DSPrecedentesOtros", Otros);
                Visualizador.LocalReport.DataSources.Add(rds1);
                Visualizador.LocalReport.DataSources.Add(rds2);
                Visualizador.LocalReport.DataSources.Add(rds3);
                Visualizador.LocalReport.DataSources.Add(rds4);
                Visualizador.LocalReport.DataSources.Add(rds5);
                Visualizador.LocalReport.Refresh();
                byte[] bytes = null;

                // Passing null as device info renders the PDF with default settings. The out
                // values are filled by Render and are not used afterwards.
                bytes = Visualizador.LocalReport.Render("PDF", null, out mimeType, out codificacion, out extension, out streams, out warnings);

                string path = url + idCriterio.ToString() + "_Acuse_Criterio" + ".pdf";
                ValidarRuta(Server.MapPath(url));
                // WriteAllBytes replaces any earlier acknowledgement for the same criterion,
                // because the file name depends only on the id.
                System.IO.File.WriteAllBytes(Server.MapPath(path), bytes);
                resultado.Objeto = path.Replace("~/", "");
                resultado.Correcto = true;

            }
            catch (Exception error)
            {
                resultado.Correcto = false;
                resultado.Excepcion = error;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);

        }

        public ActionResult GuardarSesión(Sesiones_Comite sesion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            int id = 0;
            try
            {
                // Both checks must pass: the posted user must match the session user, and the
                // session must hold approval permission.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario || !PuedeAprobar()) throw new UnauthorizedAccessException("Sin permiso para aprobar criterios");
                sesion.Activo = true;
                sesion.FechaAlta = DateTime.Now;
                sesion.idUsuarioAlta = idUsuario;
                sesion.Revisada = false;
                dbCriterios.Sesiones_Comite.Add(sesion);
                dbCriterios.SaveChanges();
                // The session row is saved first so its generated id can be stored in each link
                // row.
                id = sesion.id;


                // Every criterion returned with both filters null is considered. Those already
                // marked Revisado are skipped, so each criterion is linked to at most one session
                // through this action.
                var criterios = dbCriterios.sp_ListaCriterios(null, null).ToList();
                foreach(var cri in criterios)
                {
                    var update = dbCriterios.Criterio.Where(c1 => c1.id == cri.id).FirstOrDefault();
                    if (update.Revisado)
                    {
                        continue;
                    }
                   var sessioncriterio= new Sesiones_Criterios();
                    sessioncriterio.idCriterio = cri.id;
                    sessioncriterio.idSesion = id;
                    sessioncriterio.idUsuarioAlta = idUsuario;
                    sessioncriterio.FechaAlta = DateTime.Now;
                    dbCriterios.Sesiones_Criterios.Add(sessioncriterio);
                    // The link row and the Revisado flag are saved in two separate calls. A
                    // failure between them would leave a linked criterion that is still
                    // unreviewed, and a later session would pick it up again.
                    dbCriterios.SaveChanges();
                    update.Revisado = true;
                    dbCriterios.SaveChanges();
                }
                resultado.Correcto = true;
            }
            catch (Exception error)
            {
                resultado.Correcto = false;
                resultado.Excepcion = error;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
            
        }
        public ActionResult AprobarCriterio(int idCriterio)
        {
            Resultado resultado = new Resultado();
            try
            {
                // Only the Aprobado flag changes. Revisado and the criterion's session link are
                // not touched.
                if (!PuedeAprobar()) throw new UnauthorizedAccessException("Sin permiso para aprobar criterios");
                var criterio = dbCriterios.Criterio.Where(c => c.id == idCriterio).FirstOrDefault();
                if (criterio == null)
                {
                    resultado.Correcto = false;
                    // A missing criterion is reported through Mensaje rather than the exception
                    // field.
                    resultado.Mensaje = "No existe Criterio";
                } else
                {
                    criterio.Aprobado = true;
                    dbCriterios.SaveChanges();
                    resultado.Correcto = true;
                }
                

            } catch(Exception err)
            {
                resultado.Correcto = false;
                resultado.Mensaje = err.Message;
                resultado.Excepcion = err;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult CerrarSesion(int idsesion)
        {
            Resultado resultado = new Resultado();
            try
            {
                // Closing a session only sets Revisada to true. Its linked criteria and their
                // flags stay as they are.
                if (!PuedeAprobar()) throw new UnauthorizedAccessException("Sin permiso para aprobar criterios");
                var sesion = dbCriterios.Sesiones_Comite.Where(c => c.id == idsesion).FirstOrDefault();
                if (sesion == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "No existe Sesión";
                }
                else
                {
                    sesion.Revisada = true;
                    dbCriterios.SaveChanges();
                    resultado.Correcto = true;
                }


            }
            catch (Exception err)
            {
                resultado.Correcto = false;
                resultado.Mensaje = err.Message;
                resultado.Excepcion = err;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);

        }

        // The committee's sessions are worked by the users whose login gave them the approval screen (permission 27).
        private bool PuedeAprobar()
        {
            // If Session["Permisos"] is missing or holds another type, the pattern fails and the
            // result is false.
            return Session["Permisos"] is List<sp_Login_velvara_Result> permisos && permisos.Any(p => p.idPermiso == 27);
        }

        /// <summary>
        /// NonAction keeps this public helper from being reachable as a controller action.
        /// </summary>
        [NonAction]
        public string ConvertirBase64(string ruta)
        {
            string archivo = "";
            // Reads the whole file into memory. Base64 grows the size by about a third, so a 300
            // KB PDF becomes roughly 400 KB of text, and a missing file throws.
            byte[] adjunto = System.IO.File.ReadAllBytes(ruta);
            archivo = Convert.ToBase64String(adjunto);

            return archivo;
        }
        public List<sp_ObtenerPrecedente_Otros_Result> GetPrecedenteOtros(int idCriterio)
        {
            // Proxy creation is turned off before querying, and it stays off on this shared
            // context for any later query in the same controller instance.
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            var precedentes = dbCriterios.sp_ObtenerPrecedente_Otros(idCriterio).ToList();
            return precedentes;
        }

        public List<sp_ObtenerPrecedente_Tesis_Result> GetPrecedenteTesis(int idCriterio)
        {
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            var precedentes = dbCriterios.sp_ObtenerPrecedente_Tesis(idCriterio).ToList();
            return precedentes;
        }

        public List<sp_ObtenerPrecedente_Primera_Result> GetPrecedentePrimera(int idCriterio)
        {
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            var precedentes = dbCriterios.sp_ObtenerPrecedente_Primera(idCriterio).ToList();
            foreach (var precedente in precedentes)
            {
                // RutaRemota, for example "Precedentes/15_3_7_2021.pdf", is appended to the
                // physical site root to find the file written by GuardarCriterio.
                precedente.archivo = ConvertirBase64(Server.MapPath("~/") + precedente.RutaRemota);
            }
            return precedentes;
        }
        public List<sp_ObtenerPrecedente_Superior_Result> GetPrecedenteSuperior (int idCriterio)
        {
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            var precedentes = dbCriterios.sp_ObtenerPrecedente_Superior(idCriterio).ToList();
            foreach (var precedente in precedentes)
            {
                // Each stored precedent's PDF is read here. Both ObtenerCriterio and the sync step
                // in GuardarCriterio therefore depend on these files still existing.
                precedente.archivo = ConvertirBase64(Server.MapPath("~/") + precedente.RutaRemota);
            }
            return precedentes;
        }

        public List<sp_ObterCriteriosAprobacion_Result> GetCriteriosAprobacion(int? idSesion, int? idSala)
        {
            

            // The procedure does the filtering, and each null parameter passes through to it
            // unchanged.
            var criterios = dbCriterios.sp_ObterCriteriosAprobacion(idSesion,idSala).ToList();

            return criterios;
        }

        public Criterio GetCriterio(int id)
        {
            dbCriterios.Configuration.ProxyCreationEnabled = false;
            Criterio res = new Criterio();
            // The new Criterio is overwritten at once. The method returns null when no row has
            // that id.
            res = dbCriterios.Criterio.Where(c => c.id == id).FirstOrDefault();
            return res;
        }

        public List<Areas> ObtenerAreas()
        {
            List<Areas> res = new List<Areas>();
            // All areas are returned without a filter. ObtenerCriterios runs one list query per
            // area in this order.
            res = (from a in db.Areas select a).ToList();
            return res;
        }

        private static string NombreArchivo(string valor)
        {
            // Each character that is invalid in a file name becomes '_', so a value such as
            // "12/2020" gives "12_2020". A null value throws on the first Replace.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                valor = valor.Replace(c, '_');
            }
            return valor;
        }

        public bool ValidarRuta(string Ruta)
        {
            // CreateDirectory also creates any missing parent folders. The method returns true in
            // every case that does not throw.
            if (!Directory.Exists(Ruta))
            {
                Directory.CreateDirectory(Ruta);
            }
            return true;
        }
        #region Seguridad
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            List<csp_Obtener_Usuario_Result> result = new List<csp_Obtener_Usuario_Result>();
            // The callers treat an empty list as an unknown user and redirect to the home page.
            result = db.csp_Obtener_Usuario(id).ToList();
            return result;
        }

        public Rol_seguridad ObtenerRol(int id)
        {
            Rol_seguridad res = new Rol_seguridad();
            // Joins the user to its role. The result is null when either the user or the role row
            // is missing.
            res = (from u in db.Usuarios join rol in db.Rol_seguridad on u.idRol equals rol.id
                   where u.id == id select rol).FirstOrDefault();
            return res;
        }


        
        public bool AsignarPermisos(string[] permiso)
        {
            // Each recognised code sets one ViewBag flag to true. Unrecognised codes are ignored,
            // and so is any code missing from the switch such as "p2", "p21" or "p64". Repeated
            // codes only set the same flag again.
            foreach (var perm in permiso)
            {
                
                // Flags are never set to false, so a menu item whose code is absent leaves that
                // ViewBag entry unset, and it reads as null in the view.
                switch (perm)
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
                        // This flag only controls what the page shows. The approval actions check
                        // permission 27 separately through the session list read by PuedeAprobar.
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
                    case "p65":
                        ViewBag.ListaExpedienteAbogado = true;
                        break;


                }
            }


            // The return value is always true and tells the caller nothing about which codes
            // matched.
            return true;
        }
        #endregion
    }
}
