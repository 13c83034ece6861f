/*
 * Runs the supplier registry: a directory of suppliers keyed by RFC and their yearly renewals,
 * served as pages, modal partials and JSON endpoints. Data actions build a Resultado (Correcto,
 * Mensaje, Objeto, Excepcion), serialize it with JsonRequestBehavior.AllowGet, and open a fresh
 * ListasAcuerdosEntities context per call, mostly through stored procedures. The yearly flow runs
 * in a fixed order. RenovarProveedorRFC inserts the current year's Proveedores_Validacion row and
 * then GenerarAcuse writes a PDF acknowledgement. Later, AutorizarRenovacion stamps that row's
 * fecha_validacion and GenerarAcuseRenovado writes a second PDF. Reports are rendered from RDLC
 * files into ~/Acuses/ or ~/Temporal/, and the only state kept between requests is those files and
 * the database rows.
 */
using Seguridad;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Microsoft.Reporting.WebForms;
using System.Web.Mvc;
using Oware.Util;
using System.Net.Mime;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Reexpediciones.Models;


namespace Reexpediciones.Controllers
{
    /// <summary>
    /// Holds no request-to-request state of its own. Each instance field is set at construction,
    /// and each action builds its own context and Resultado.
    /// </summary>
    public class ReexpedicionController : Controller
    {

        public ActionResult Index()
        {
            return View("Index");
        }

        private string rutaRelativaTemporal = "~/Temporal/";

        // ftp externo
        private string usuarioFtp = ConfigurationManager.AppSettings["FtpUsuario"];
        /// <summary>
        /// Read from appSettings when the controller is constructed; a missing key yields null
        /// rather than an exception.
        /// </summary>
        private string contrasenaFtp = ConfigurationManager.AppSettings["FtpContrasena"];
        private string ipFtp = ConfigurationManager.AppSettings["FtpServidor"];

        /// <summary>
        /// idFolio falls back to 0 when the request omits it, and the view receives it through
        /// ViewBag.
        /// </summary>
        public ActionResult PendienteCarga(int idFolio = 0)
        {
            ViewBag.idFolio = idFolio;
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }
        public ActionResult BuscarLista()
        {
            return View();
        }
        public ActionResult CerrarCarga()
        {
            return View();
        }
        public ActionResult Configuradores()
        {
            return View();
        }
        public ActionResult Modalcomentarios()
        {
            return PartialView();
        }
        public ActionResult ModalReutilizarConfrim()
        {
            return PartialView();
        }
        public ActionResult ModalMotivoReutilizar()
        {
            return PartialView();
        }
        public ActionResult ModalErrorCerrarCarga()
        {
            return PartialView();
        }
        public ActionResult ModalDetalleFolio()
        {
            return PartialView();
        }
        public ActionResult ModalDetalleBancario()
        {
            return PartialView();
        }
        public ActionResult ModalCamara()
        {
            return PartialView();
        }

        public ActionResult RenovarProveedor()
        {
            return View();
        }
        /// <summary>
        /// Echoes its three query values into ViewBag unchanged; each missing value takes the
        /// default shown in the signature.
        /// </summary>
        public ActionResult RBGL_AUT(bool log = false, string RFC = "", string tipo = "")
        {
            ViewBag.RFC = RFC;
            ViewBag.log = log;
            ViewBag.tipo = tipo;
            return View();
        }
        public ActionResult RBGL_LIST()
        {
            return View();
        }
        public ActionResult ModalEtiquetas(string Referencia)
        {
            return PartialView();
        }

        /// <summary>
        /// Accepts a supplier number made of exactly two dash-separated parts, of which only the
        /// second is used. It must parse as an integer. For example "PRV-15" sends 15 together with
        /// the RFC to GetProveedor(string, int), while "A-B-3" has three parts and "PRV-X" fails
        /// TryParse, and both return the format message with Correcto false.
        /// </summary>
        public ActionResult BuscarProveedorRFC(string RFC, string NumProveedor)
        {
            Resultado resultado = new Resultado();

            var partes = NumProveedor.Split('-');
            if (partes.Length != 2) {
                resultado.Correcto = false;
                resultado.Mensaje = "El formato de número de proveedor es invalido";
            }
            else {
                int numProveedor;
                if (!int.TryParse(partes[1], out numProveedor)) {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El formato de número de proveedor es invalido";
                }
                else {
                    // Uses the RFC-and-number overload, which returns mapped copies with the
                    // yearly renewal columns already adjusted.
                    var proveedor = GetProveedor(RFC, numProveedor).ToList();

                    resultado.Objeto = proveedor;
                    resultado.Correcto = true;
                }
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Second step of the yearly renewal. It finds the first supplier with this RFC, then the
        /// renewal row for the current calendar year, and stamps fecha_validacion only when that
        /// row exists and is still unstamped. A second call for the same year is therefore refused
        /// with "ya realizó la validación".
        /// </summary>
        public ActionResult AutorizarRenovacion(string RFC)
        {
            Resultado resultado = new Resultado();

            var con = new ListasAcuerdosEntities();

            var proveedor = con.Proveedores.Where(p => p.RFC == RFC).FirstOrDefault();
            // The year comes from the server clock and must equal the year stored by
            // RenovarProveedorRFC. A renewal saved at the end of one year and authorized after New
            // Year finds no row and reports that no renewal was made.
            int anio = DateTime.Now.Year;
            if (proveedor == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "No existe provedor con ese RFC";
            }
            else
            {
                // At most one row per supplier and year is expected, because RenovarProveedorRFC
                // refuses to insert a second one; FirstOrDefault takes whichever matches first.
                var validacion = con.Proveedores_Validacion.Where(v => v.idProveedor == proveedor.Id && v.anio == anio).FirstOrDefault();
                if (validacion == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El proveedor no ha hecho la renovación";
                }
                else {
                    if (validacion.fecha_validacion != null)
                    {
                        resultado.Correcto = false;
                        resultado.Mensaje = "El proveedor ya realizó la validación";
                    }
                    else
                    {
                        try
                        {
                            // Setting the date is what marks the renewal as validated; the row
                            // itself was created earlier without it.
                            validacion.fecha_validacion = DateTime.Now;
                            con.SaveChanges();
                            resultado.Correcto = true;
                        }
                        catch (Exception ex)
                        {
                            resultado.Correcto = false;
                            resultado.Excepcion = ex;
                            resultado.Mensaje = ex.Message;
                        }
                    }
                }
            }

            
            // On success the response is whatever GenerarAcuseRenovado returns, a Resultado whose
            // Objeto is the saved PDF path. The Resultado built here is only sent back when a step
            // failed.
            return resultado.Correcto
              ? GenerarAcuseRenovado(proveedor.Id) : Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// First step of the yearly renewal: it creates the current year's Proveedores_Validacion
        /// row for the supplier and then produces the acknowledgement PDF. If a row for this
        /// supplier and year already exists, nothing is written and the caller gets "La renovación
        /// ya fue realizada".
        /// </summary>
        public ActionResult RenovarProveedorRFC(int idProveedor)
        {
            Resultado resultado = new Resultado();

            var con = new ListasAcuerdosEntities();

            int anio = DateTime.Now.Year;

            var validacion = con.Proveedores_Validacion.Where(v => v.idProveedor == idProveedor && v.anio == anio).FirstOrDefault();
            // Remains 0 unless the insert succeeds. It is passed to GenerarAcuse only in that
            // case.
            int idProvee = 0;
            if(validacion != null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "La renovación ya fue realizada";
            }
            else
            {
                var proveedor = con.Proveedores.Where(p => p.Id == idProveedor).FirstOrDefault();
                if(proveedor == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "No existe id de proveedor";
                }
                else
                {

                    try
                    {
                        // Only anio, idProveedor and fecha_renovacion are filled. fecha_validacion
                        // is left empty so that AutorizarRenovacion can later recognise the
                        // renewal as pending.
                        var nvalidacion = new Proveedores_Validacion();
                        nvalidacion.anio = anio;
                        nvalidacion.idProveedor = proveedor.Id;
                        nvalidacion.fecha_renovacion = DateTime.Now;

                        con.Proveedores_Validacion.Add(nvalidacion);
                        con.SaveChanges();

                        resultado.Correcto = true;
                        idProvee = proveedor.Id;
                    }
                    catch (Exception ex) {
                        resultado.Correcto = false;
                        resultado.Mensaje = ex.Message;
                        resultado.Excepcion = ex;
                    }
                }
            }


            // A successful insert answers with GenerarAcuse's JSON carrying the PDF path. Any
            // failure answers with this method's message and exception.
            return resultado.Correcto 
                ? GenerarAcuse(idProvee) : Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Renders rptProveedorOficioRenovacion.rdlc with the supplier rows from GetOficioProveedor
        /// and saves it as ~/Acuses/&lt;RFC&gt;_Renovacion_&lt;anio&gt;.pdf, replacing any earlier
        /// file of that name. Every failure, including the report path, rendering or writing, lands
        /// in the catch, so the caller always receives JSON.
        /// </summary>
        public ActionResult GenerarAcuseRenovado(int idProveedor)
        {
            ReportViewer viewer = new ReportViewer();
            Resultado resultado = new Resultado();

            string stringparameter = "";
            string fileName = "";
            string rutaCompleta = "";
            string[] streamids = null;

            string mimeType;

            int anio = DateTime.Now.Year;

            Warning[] warnings = null;

            try
            {
                List<csp_VELVARA_Proveedores_Sel_Oficio_Result> proveedores = new List<csp_VELVARA_Proveedores_Sel_Oficio_Result>();
                string ruta = "~/Acuses/";
                proveedores = GetOficioProveedor(idProveedor).ToList();

                viewer.LocalReport.DataSources.Clear();
                viewer.LocalReport.ReportPath = "";
                viewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptProveedorOficioRenovacion.rdlc");

                // The name "DsProveedor" has to match the dataset name declared inside the RDLC
                // file, or the report finds no data.
                ReportDataSource datasource = new ReportDataSource("DsProveedor", proveedores);

                viewer.LocalReport.DataSources.Add(datasource);
                viewer.LocalReport.Refresh();

                byte[] file = null;

                file = viewer.LocalReport.Render("PDF");

                // The file name uses the first returned row's RFC. If the procedure returns no
                // rows, indexing throws and the catch reports Correcto false with the exception
                // but no Mensaje.
                var ruta_acuse = ruta + proveedores[0].RFC + "_Renovacion_" + anio.ToString() + ".pdf";
                System.IO.File.WriteAllBytes(Server.MapPath(ruta_acuse), file);

                // Stripping "~/" leaves an application-relative path such as
                // "Acuses/<RFC>_Renovacion_<anio>.pdf", the form that Download expects in its ruta
                // argument.
                resultado.Objeto = ruta_acuse.Replace("~/", "");
                resultado.Correcto = true;

            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Produces the same kind of PDF as GenerarAcuseRenovado, but from rptRenovacion.rdlc and
        /// named ~/Acuses/&lt;RFC&gt;_&lt;anio&gt;.pdf. Both acknowledgements for one supplier and
        /// year can therefore exist side by side.
        /// </summary>
        public ActionResult GenerarAcuse(int idProveedor)
        {
            ReportViewer viewer = new ReportViewer();
            Resultado resultado = new Resultado();

            string stringparameter = "";
            string fileName = "";
            string rutaCompleta = "";
            string[] streamids = null;

            string mimeType;

            int anio = DateTime.Now.Year;

            Warning[] warnings = null;

            try
            {
                List<csp_VELVARA_Proveedores_Sel_Oficio_Result> proveedores= new List<csp_VELVARA_Proveedores_Sel_Oficio_Result>();
                string ruta = "~/Acuses/";
                proveedores = GetOficioProveedor(idProveedor).ToList();

                viewer.LocalReport.DataSources.Clear();
                viewer.LocalReport.ReportPath = "";
                viewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptRenovacion.rdlc");

                // Same dataset name as the other reports that use GetOficioProveedor; it must
                // match the definition in rptRenovacion.rdlc.
                ReportDataSource datasource = new ReportDataSource("DsProveedor", proveedores);

                viewer.LocalReport.DataSources.Add(datasource);
                viewer.LocalReport.Refresh();
                
                byte[] file = null;

                file = viewer.LocalReport.Render("PDF");

                // Overwrites the previous file for the same RFC and year, so repeating the action
                // for a year refreshes the PDF.
                var ruta_acuse = ruta + proveedores[0].RFC + "_" + anio.ToString() + ".pdf";
                System.IO.File.WriteAllBytes(Server.MapPath(ruta_acuse), file);

                resultado.Objeto = ruta_acuse.Replace("~/", "");
                resultado.Correcto = true;

            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }


            // Both branches return the same JSON. Success or failure is carried only by
            // resultado.Correcto.
            if (resultado.Correcto)
                return Json(resultado, JsonRequestBehavior.AllowGet);
            else
            {
                return Json(resultado, JsonRequestBehavior.AllowGet);

            }

        }
    #region metodos de consultas
        /// <summary>
        /// Hands the room number, the date range and the optional text filters straight to
        /// sp_buscaLista. Null filters are passed through to the procedure as they are. Correcto is
        /// set to true unconditionally, so a database error surfaces as an exception, not as a
        /// failed Resultado.
        /// </summary>
        public ActionResult BuscarListaAcuerdos(int Sala, DateTime FechaI, DateTime FechaF, string Actor = null, string Autoridad = null, string Expediente = null)
        {
            Resultado resultado = new Resultado();
            List<sp_buscaLista_Result> listaDestinos = GetBuscarLista(Sala, FechaI, FechaF, Actor, Autoridad,Expediente);

            resultado.Correcto = true;
            resultado.Objeto = listaDestinos;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Free-text search over suppliers through csp_Proveedores_Buscar. As above, only an
        /// exception signals a failure.
        /// </summary>
        public ActionResult BuscarProveedor(string Cadena)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;
            List<csp_Proveedores_Buscar_Result> proveedor = BuscarProveedores(Cadena);

            resultado.Objeto = proveedor;

            return Json(resultado, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Renders the supplier letter to ~/Temporal/&lt;RFC&gt;_oficio.pdf and gives the partial
        /// view a browser URL to it. Int32.Parse throws for a non-numeric id and nothing here
        /// catches it, so the modal request fails outright.
        /// </summary>
        public ActionResult ModalOficioProveedor(string idProveedor)
        {
            ReportViewer viewer = new ReportViewer();
            List<csp_VELVARA_Proveedores_Sel_Oficio_Result> proveedores = new List<csp_VELVARA_Proveedores_Sel_Oficio_Result>();
            string ruta = "~/Temporal/";

                proveedores = GetOficioProveedor(Int32.Parse(idProveedor));

                viewer.LocalReport.DataSources.Clear();
                viewer.LocalReport.ReportPath = "";
                viewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptProveedorOficio.rdlc");

                ReportDataSource datasource = new ReportDataSource("DsProveedor", proveedores);

                viewer.LocalReport.DataSources.Add(datasource);
                viewer.LocalReport.Refresh();

                byte[] file = null;

                file = viewer.LocalReport.Render("PDF");
                string stringparameter = Guid.NewGuid().ToString();

                // The file is named by the RFC of the first returned row, so opening the modal
                // again for the same supplier overwrites the file.
                var rutaGatepass = ruta + proveedores[0].RFC.ToString() + "_oficio.pdf";
                System.IO.File.WriteAllBytes(Server.MapPath(rutaGatepass), file);
                // Url.Content turns the "~/" path into an absolute site URL. The "#zoom=100"
                // fragment is a PDF open parameter that browser viewers read to set the zoom.
                ViewBag.RutaGatepass = Url.Content(rutaGatepass) + "#zoom=100";
            return PartialView();
        }

        /// <summary>
        /// Serves ~/Temporal/&lt;RFC&gt;_g.pdf, the file that ModalProveedor writes. The RFC is
        /// joined into the path, so a value containing ".." could point outside Temporal, and
        /// EstaDentroDe turns any such path into a 404.
        /// </summary>
        public ActionResult Descargar(string RFC)
        {
            var ruta = "~/Temporal/" + RFC + "_g.pdf";
            var rutaPDF = Server.MapPath(ruta);
            if (!EstaDentroDe(rutaPDF, Server.MapPath("~/Temporal/")))
            {
                return HttpNotFound();
            }

            ContentDisposition contentDisposition = new ContentDisposition
            {
                FileName = RFC + "_g.pdf",
                Inline = false
            };
            Response.AppendHeader("Content-Disposition", contentDisposition.ToString());
            return File(System.IO.File.ReadAllBytes(rutaPDF), "application/octet-stream", RFC + "_g.pdf");

        }

        /// <summary>
        /// Reads no file. It only returns the URL of the Descargar action for this RFC, and the
        /// client navigates there to receive the download.
        /// </summary>
        public ActionResult DownloadPDF(string RFC)
        {
            Resultado resultado = new Resultado();

            var rutaPDF = Server.MapPath("~/Temporal/") + RFC + "_g.pdf";

            resultado.Correcto = true;
            resultado.Objeto = Url.Action("Descargar", new { RFC = RFC });
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Renders rptProveedores.rdlc with the full supplier record to
        /// ~/Temporal/&lt;RFC&gt;_g.pdf. That name is what Descargar later reads, so a download
        /// works only after this modal has run for the supplier.
        /// </summary>
        public ActionResult ModalProveedor(string idProveedor)
        {
            ReportViewer viewer = new ReportViewer();
            List<csp_VELVARA_Proveedores_Sel_Result> proveedores = new List<csp_VELVARA_Proveedores_Sel_Result>();
            string ruta = "~/Temporal/";


            proveedores = GetProveedor(Int32.Parse(idProveedor)); 

            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.ReportPath = "";
            viewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptProveedores.rdlc");

            // This report's dataset is named "dsProveedor" in lower case, unlike the "DsProveedor"
            // letters. It has to match the name inside rptProveedores.rdlc exactly.
            ReportDataSource datasource = new ReportDataSource("dsProveedor", proveedores);

            viewer.LocalReport.DataSources.Add(datasource);
            viewer.LocalReport.Refresh();

            byte[] file = null;


            file = viewer.LocalReport.Render("PDF");
            string stringparameter = Guid.NewGuid().ToString();

            var rutaGatepass = ruta + proveedores[0].RFC.ToString() + "_g.pdf";
            System.IO.File.WriteAllBytes(Server.MapPath(rutaGatepass), file);
            ViewBag.RutaGatepass = Url.Content(rutaGatepass) + "#zoom=100";
            return PartialView();
        }
        #region bd
        /// <summary>
        /// Metodo para obtener informacion DE Proveedor
        /// </summary>
        /// <param name="cadena">Datos de consutla de Proveedor</param>
        /// <returns>Datos de Proveedor</returns>
        public List<csp_Proveedores_Buscar_Result> BuscarProveedores(string cadena)
        {
            // ToList runs the procedure at once, so the rows are in memory before the method
            // returns.
            var con = new ListasAcuerdosEntities();
            return con.csp_Proveedores_Buscar(cadena).ToList();
        }

        /// <summary>
        /// Metodo para obtener informacion DE Proveedor
        /// </summary>
        /// <param name="idProveedor">Datos de consutla de Proveedor</param>
        /// <returns>Oficio de Proveedor</returns>
        public List<csp_VELVARA_Proveedores_Sel_Oficio_Result> GetOficioProveedor(int idProveedor)
        {
            var con = new ListasAcuerdosEntities();
            return con.csp_VELVARA_Proveedores_Sel_Oficio(idProveedor).ToList();
        }

        /// <summary>
        /// Metodo para obtener informacion DE Proveedor
        /// </summary>
        /// <returns>Datos de Proveedor</returns>
        public List<csp_Proveedores_List_Result> GetProveedores()
        {
            var con = new ListasAcuerdosEntities();
            return con.csp_Proveedores_List().ToList();
        }

       

        /// <summary>
        /// Metodo para buscar listas de acuerdos
        /// </summary>
        /// <returns>Listas de acuerdos</returns>
        public List<sp_buscaLista_Result> GetBuscarLista(int Sala, DateTime FechaI, DateTime FechaF, string Actor = null, string Autoridad = null, string Expediente = null)
        {
            var con = new ListasAcuerdosEntities();
            return con.sp_buscaLista(Sala, FechaI, FechaF, Actor, Autoridad, Expediente).ToList();
        }


        /// <summary>
        /// Metodo para obtener informacion DE Proveedor
        /// </summary>
        /// <param name="idProveedor">Datos de consutla de Proveedor</param>
        /// <returns>Datos de Proveedor</returns>
        public List<csp_VELVARA_Proveedores_Sel_Result> GetProveedor(int idProveedor)
        {
            var con = new ListasAcuerdosEntities();
            return con.csp_VELVARA_Proveedores_Sel(idProveedor).ToList();
        }

        /// <summary>
        /// Runs csp_buscar_provedor_RFC and copies each result row into a new
        /// csp_buscar_provedor_RFC object, adjusting the 2018 and 2019 renewal and validation
        /// columns on the way. All other columns are copied unchanged.
        /// </summary>
        public List<csp_buscar_provedor_RFC> GetProveedor(string RFC, int id)
        {
            var db = new ListasAcuerdosEntities();
            // With proxy creation off, entities loaded through this context come back as plain
            // instances instead of lazy-loading proxies.
            db.Configuration.ProxyCreationEnabled = false;

            List<csp_buscar_provedor_RFC_Result> ResultsProcedure = db.csp_buscar_provedor_RFC(RFC, id).ToList();

            List<csp_buscar_provedor_RFC> proveedores = new List<csp_buscar_provedor_RFC>();

            // One object is filled per row. After each Add, Modelo is replaced, so every list
            // entry is a separate object; without the replacement every entry would be the same
            // instance holding the last row's values.
            csp_buscar_provedor_RFC Modelo = new csp_buscar_provedor_RFC();
            foreach (var item in ResultsProcedure)
            {
                Modelo.Alta = item.Alta;
                Modelo.Ban_Banco = item.Ban_Banco;
                Modelo.Ban_Clabe = item.Ban_Clabe;
                Modelo.Ban_Cuenta = item.Ban_Cuenta;
                Modelo.Ban_Sucursal = item.Ban_Sucursal;
                Modelo.Calle = item.Calle;
                Modelo.Codigo_Postal = item.Codigo_Postal;
                Modelo.Colonia = item.Colonia;
                Modelo.CURP = item.CURP;
                Modelo.Estado = item.Estado;
                Modelo.Estratificacion = item.Estratificacion;
                Modelo.Fax = item.Fax;
                Modelo.Fecha_Aceptacion = item.Fecha_Aceptacion;
                Modelo.Fecha_Solicitud = item.Fecha_Solicitud;
                Modelo.Giro_Comercial = item.Giro_Comercial;
                Modelo.Id = item.Id;
                Modelo.Localidad = item.Localidad;
                Modelo.Modificacion = item.Modificacion;
                Modelo.Municipio = item.Municipio;
                Modelo.No_Exterior = item.No_Exterior;
                Modelo.No_Interior = item.No_Interior;
                Modelo.Pagina_Web = item.Pagina_Web;
                Modelo.Persona_Fisica = item.Persona_Fisica;
                Modelo.Persona_Moral = item.Persona_Moral;
                Modelo.Razon_Social = item.Razon_Social;
                Modelo.Renovacion = item.Renovacion;
                // For a supplier accepted after 2018, for example in 2019, the stored 2018 and
                // 2019 renewal columns are ignored. Renovacion_2018 becomes the current time and
                // Renovacion_2019 the request date. Suppliers with no acceptance date, or accepted
                // in 2018 or earlier, keep their stored values.
                if(Modelo.Fecha_Aceptacion.HasValue && Modelo.Fecha_Aceptacion.Value.Year > 2018)
                {
                    Modelo.Renovacion_2018 = DateTime.Now;
                    Modelo.Renovacion_2019 = Modelo.Fecha_Solicitud;
                }
                else
                {
                    Modelo.Renovacion_2018 = item.Renovacion_2018;
                    Modelo.Renovacion_2019 = item.Renovacion_2019;
                }
                // From 2020 onward the columns are copied as stored, with no substitution.
                Modelo.Renovacion_2020 = item.Renovacion_2020;
                Modelo.Rep_Correo_E = item.Rep_Correo_E;
                Modelo.Rep_Extension = item.Rep_Extension;
                Modelo.Rep_Nombre = item.Rep_Nombre;
                Modelo.Rep_Notario_Notaria = item.Rep_Notario_Notaria;
                Modelo.Rep_Numero_Acta = item.Rep_Numero_Acta;
                Modelo.Rep_Numero_Poder = item.Rep_Numero_Poder;
                Modelo.Rep_Personal_Tramite = item.Rep_Personal_Tramite;
                Modelo.Rep_Telefono = item.Rep_Telefono;
                Modelo.RFC = item.RFC;
                Modelo.Telefono = item.Telefono;
                Modelo.Tra_Correo_E = item.Tra_Correo_E;
                Modelo.Tra_Extension = item.Tra_Extension;
                Modelo.Tra_Telefono = item.Tra_Telefono;
                // Same rule as for the renewals above. A supplier accepted after 2018 shows the
                // current time for 2018 and its acceptance date for 2019.
                if (Modelo.Fecha_Aceptacion.HasValue && Modelo.Fecha_Aceptacion.Value.Year > 2018)
                {
                    Modelo.Validacion_2018 = DateTime.Now;
                    Modelo.Validacion_2019 = Modelo.Fecha_Aceptacion;
                }
                else
                {
                    Modelo.Validacion_2018 = item.Validacion_2018;
                    Modelo.Validacion_2019 = item.Validacion_2019;
                }
                Modelo.Validacion_2020 = item.Validacion_2020;
                Modelo.Renovacion_2021 = item.Renovacion_2021;
                Modelo.Validacion_2021 = item.Validacion_2021;
                Modelo.Renovacion_2022 = item.Renovacion_2022;
                Modelo.Validacion_2022 = item.Validacion_2022;

                proveedores.Add(Modelo);
                // Fresh instance for the next row; see the note where Modelo is first created.
                Modelo = new csp_buscar_provedor_RFC();
            }
            return proveedores;
        }

        /// <summary>
        /// Accepts a registered supplier by setting Fecha_Aceptacion to now. That date is what
        /// GetProveedor(string, int) later tests against 2018. A non-numeric id makes Int32.Parse
        /// throw before any Resultado is returned.
        /// </summary>
        public ActionResult AutorizarProveedor(string idProveedor)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;

            var db = new ListasAcuerdosEntities();

            int id = Int32.Parse(idProveedor);
            var proveedor = db.Proveedores.Where(pi => pi.Id == id).FirstOrDefault();

            if (proveedor == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El Proveedor no existe";
                return Json(resultado, JsonRequestBehavior.AllowGet);
            }
            proveedor.Fecha_Aceptacion = DateTime.Now;

            try
            {
                db.SaveChanges();
                resultado.Mensaje = "Alta Guardada";
                // Objeto is the tracked entity itself, so the response carries every column of the
                // Proveedores row.
                resultado.Objeto = proveedor;

            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                // The innermost reported exception, or the outer one, is sent whole through
                // ToString, so Mensaje includes the type name and stack trace.
                resultado.Mensaje = (ex.InnerException ?? ex).ToString();
                resultado.Excepcion = ex;

            }
            return Json(resultado, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Overwrites an existing supplier, found by RFC, with the submitted form. A supplier that
        /// does not exist is rejected instead of created; GuardarProveedor handles creation.
        /// </summary>
        public ActionResult ActualizarProveedor(Proveedor prove)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;

            var db = new ListasAcuerdosEntities();

            var proveedor = db.Proveedores.Where(pi => pi.RFC == prove.prov_RFC).FirstOrDefault();

            if (proveedor == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "No existe el RFC";
                return Json(resultado, JsonRequestBehavior.AllowGet);
            }

            
            if (proveedor != null)
            {
                // All three flags are cleared first, so exactly one ends up true for TipoAlta "1",
                // "2" or "3" (Alta, Modificacion, Renovacion). Any other value leaves all three
                // false.
                proveedor.Alta = false;
                proveedor.Modificacion = false;
                proveedor.Renovacion = false;

                switch (prove.TipoAlta)
                {
                    case "1":
                        proveedor.Alta = true;
                        break;
                    case "2":
                        proveedor.Modificacion = true;
                        break;
                    case "3":
                        proveedor.Renovacion = true;
                        break;
                }

                proveedor.Persona_Fisica = false;
                proveedor.Persona_Moral = false;

                // "1" means Persona_Moral and every other value means Persona_Fisica.
                // GuardarProveedor tests for "2" instead, so for an unexpected value such as null
                // an update stores Fisica but a new registration stores Moral.
                if (prove.TipoPersona == "1")
                {
                    proveedor.Persona_Moral = true;
                }
                else
                {
                    proveedor.Persona_Fisica = true;
                }

                proveedor.Ban_Banco = prove.Banco;
                proveedor.Ban_Clabe = prove.CLABE;
                proveedor.Ban_Cuenta = prove.cuenta;
                proveedor.Ban_Sucursal = prove.sucursal;
                proveedor.Calle = prove.prov_Calle;
                proveedor.Colonia = prove.prov_Colonia;
                proveedor.Codigo_Postal = prove.prov_CP;
                proveedor.CURP = prove.prov_CURP;
                proveedor.Estado = prove.prov_Estado;
                proveedor.Estratificacion = prove.prov_Estra;
                proveedor.Fax = prove.prov_Fax;
                // Each update resets the request date to now. That changes the value
                // GetProveedor(string, int) substitutes for Renovacion_2019 on accepted suppliers.
                proveedor.Fecha_Solicitud = DateTime.Now;
                proveedor.Giro_Comercial = prove.prov_Giro;
                proveedor.Localidad = prove.prov_Localidad;
                proveedor.Municipio = prove.prov_Municipio;
                proveedor.No_Exterior = prove.prov_NoExt;
                proveedor.No_Interior = prove.prov_NoInt;
                proveedor.Pagina_Web = prove.prov_URL;
                proveedor.Razon_Social = prove.prov_Nombre;
                proveedor.Rep_Correo_E = prove.prov_Email;
                proveedor.Rep_Extension = prove.rep_Extension;
                proveedor.Rep_Nombre = prove.rep_Nombre;
                proveedor.Rep_Notario_Notaria = prove.rep_Notario;
                proveedor.Rep_Numero_Acta = prove.rep_Acta;
                proveedor.Rep_Numero_Poder = prove.rep_Poder;
                proveedor.Rep_Personal_Tramite = prove.des_Nombre;
                proveedor.Rep_Telefono = prove.rep_Telefono;
                // Rewrites the RFC with the same value that was used to find the row, so the key
                // used for lookups stays unchanged.
                proveedor.RFC = prove.prov_RFC;
                proveedor.Telefono = prove.prov_Telefono;
                proveedor.Tra_Correo_E = prove.des_Email;
                proveedor.Tra_Extension = prove.des_Extension;
                proveedor.Tra_Telefono = prove.des_Telefono;

                try
                {
                    db.SaveChanges();
                    resultado.Mensaje = "Alta Guardada";
                    resultado.Objeto = proveedor.Id;

                }
                catch (Exception ex)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = (ex.InnerException ?? ex).ToString();
                    resultado.Excepcion = ex;

                }

            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Registers a new supplier. It first refuses any RFC already stored, and the new record
        /// maps the same form fields ActualizarProveedor uses. Fecha_Aceptacion is left empty until
        /// AutorizarProveedor sets it.
        /// </summary>
        public ActionResult GuardarProveedor(Proveedor prove)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;

            var db = new ListasAcuerdosEntities();
            var proveedor = new Proveedores();

            var prov = db.Proveedores.Where(pi => pi.RFC == prove.prov_RFC).FirstOrDefault();

            if (prov != null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El RFC ya esta dado de alta";
                return Json(resultado, JsonRequestBehavior.AllowGet);
            }

            proveedor.Alta = false;
            proveedor.Modificacion = false;
            proveedor.Renovacion = false;

            // Same mapping as in ActualizarProveedor: "1", "2" and "3" select Alta, Modificacion
            // and Renovacion, and any other value leaves all three false.
            switch (prove.TipoAlta)
            {
                case "1":
                    proveedor.Alta = true;
                    break;
                case "2":
                    proveedor.Modificacion = true;
                    break;
                case "3":
                    proveedor.Renovacion = true;
                    break;
            }

            proveedor.Persona_Fisica = false;
            proveedor.Persona_Moral = false;

            // "2" selects Persona_Fisica and anything else Persona_Moral; this is the reverse
            // default of ActualizarProveedor.
            if (prove.TipoPersona == "2")
            {
                proveedor.Persona_Fisica= true;
            }
            else
            {
                proveedor.Persona_Moral = true;
            }

            proveedor.Ban_Banco = prove.Banco;
            proveedor.Ban_Clabe = prove.CLABE;
            proveedor.Ban_Cuenta = prove.cuenta;
            proveedor.Ban_Sucursal = prove.sucursal;
            proveedor.Calle = prove.prov_Calle;
            proveedor.Colonia = prove.prov_Colonia;
            proveedor.Codigo_Postal = prove.prov_CP;
            proveedor.CURP = prove.prov_CURP;
            proveedor.Estado = prove.prov_Estado;
            proveedor.Estratificacion = prove.prov_Estra;
            proveedor.Fax = prove.prov_Fax;
            proveedor.Fecha_Solicitud = DateTime.Now;
            proveedor.Giro_Comercial = prove.prov_Giro;
            proveedor.Localidad = prove.prov_Localidad;
            proveedor.Municipio = prove.prov_Municipio;
            proveedor.No_Exterior = prove.prov_NoExt;
            proveedor.No_Interior = prove.prov_NoInt;
            proveedor.Pagina_Web = prove.prov_URL;
            proveedor.Razon_Social = prove.prov_Nombre;
            proveedor.Rep_Correo_E = prove.prov_Email;
            proveedor.Rep_Extension = prove.rep_Extension;
            proveedor.Rep_Nombre = prove.rep_Nombre;
            proveedor.Rep_Notario_Notaria = prove.rep_Notario;
            proveedor.Rep_Numero_Acta = prove.rep_Acta;
            proveedor.Rep_Numero_Poder = prove.rep_Poder;
            proveedor.Rep_Personal_Tramite = prove.des_Nombre;
            proveedor.Rep_Telefono = prove.rep_Telefono;
            proveedor.RFC = prove.prov_RFC;
            proveedor.Telefono = prove.prov_Telefono;
            proveedor.Tra_Correo_E = prove.des_Email;
            proveedor.Tra_Extension = prove.des_Extension;
            proveedor.Tra_Telefono = prove.des_Telefono;

            try
            {
                db.Proveedores.Add(proveedor);
                // After SaveChanges, Entity Framework fills in the store-generated Id, which is
                // then returned as Objeto.
                db.SaveChanges();
                resultado.Mensaje = "Alta Guardada";
                resultado.Objeto = proveedor.Id;

            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Mensaje = (ex.InnerException ?? ex).ToString();
                resultado.Excepcion = ex;

            }
            return Json(resultado, JsonRequestBehavior.AllowGet);

        }
        #endregion
    #endregion

    #region metodos de proveedores
    #region métodos Proveedores
    /// <summary>
    /// Looks for a Usuarios_Proveedores row whose usuario and contrasena both equal the submitted
    /// values. On a match Mensaje holds a code: "1" for the account named rec_materiales and "2"
    /// for any other account. This is the only distinction the method draws between users.
    /// </summary>
    public ActionResult Logeo(string usuario, string password)
        {
            Resultado resultado = new Resultado();
            var db = new ListasAcuerdosEntities();
            var usr = db.Usuarios_Proveedores.Where(u => u.usuario == usuario && u.contrasena == password)
                .FirstOrDefault();

            if (usr == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El usuario o contraseña son incorrectos";
            }
            else
            {
                resultado.Correcto = true;
                if(usr.usuario == "rec_materiales")
                {
                    resultado.Mensaje = "1";
                }
                else
                {
                    resultado.Mensaje = "2";
                }
                // The user without his password (which is stored, and compared, in plain text).
                resultado.Objeto = new { usr.id, usr.usuario };
            }


            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists every supplier through csp_Proveedores_List. Correcto is true unless an exception
        /// escapes.
        /// </summary>
        public ActionResult Obtener_Proveedores()
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;
            List<csp_Proveedores_List_Result> proveedores = GetProveedores();

            resultado.Objeto = proveedores;

            return Json(resultado, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Returns the whole Proveedores row for an RFC, or the message that the RFC has no
        /// pre-registration.
        /// </summary>
        public ActionResult ObtenerProveedor(string RFC)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;
            var db = new ListasAcuerdosEntities();
            // With proxy creation off, the serializer receives the plain entity type instead of a
            // lazy-loading proxy.
            db.Configuration.ProxyCreationEnabled = false;

            var proveedor = new Proveedores();

            var prov = db.Proveedores.Where(pi => pi.RFC == RFC).FirstOrDefault();
            if (prov == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El RFC capturado no tiene Preregistro";
            }
            else
            {

                resultado.Objeto = prov;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Serves an acknowledgement by the relative path that GenerarAcuse or GenerarAcuseRenovado
        /// returned, for example "Acuses/&lt;RFC&gt;_&lt;anio&gt;.pdf". Any path that resolves
        /// outside ~/Acuses/ gets a 404. The download is always named acuse.pdf, whatever the file
        /// on disk is called.
        /// </summary>
        public ActionResult Download(string ruta)
        {
            var rutaArchivo = Server.MapPath("~/" + ruta);
            if (!EstaDentroDe(rutaArchivo, Server.MapPath("~/Acuses/")))
            {
                return HttpNotFound();
            }
            byte[] bytes = System.IO.File.ReadAllBytes(rutaArchivo);
            ContentDisposition contentDisposition = new ContentDisposition
            {
                FileName = "acuse.pdf",
                Inline = false
            };
            Response.AppendHeader("Content-Disposition", contentDisposition.ToString());
            return File(bytes, "application/pdf", "acuse.pdf");
        }

        /// <summary>
        /// Checks containment after Path.GetFullPath has resolved "." and ".." segments in both
        /// paths. The comparison ignores case, which matches how Windows treats file names.
        /// </summary>
        private static bool EstaDentroDe(string rutaCompleta, string carpetaBase)
        {
            var baseCompleta = Path.GetFullPath(carpetaBase);
            // The trailing separator makes the test match whole folder names only. Without it, a
            // base of C:\app\Acuses would also accept C:\app\AcusesOld\x.pdf, because that string
            // starts with the same characters.
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseCompleta += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(rutaCompleta).StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
        #endregion

    }


}
