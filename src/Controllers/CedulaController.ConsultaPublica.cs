/*
 * Serves JSON endpoints for public case lookups, indicator statistics, online public-defender
 * requests and a professional-license (cédula) registry, with each call opening its own Entity
 * Framework context so no database state carries between requests. A case search returns the case
 * rows, their documents, the area's magistrates and a combined TOCA label, or falls back to
 * agreement lists. Cédulas move through a fixed order: GuardarCedula stores the record and two
 * images, ObtenerImagenes reads them back, RegistrarEstatus sets the verdict, and
 * MandarOficioCedula renders the RDLC report to a PDF under ~/Temporal/ and mails it through
 * EnviarEmail. Most actions answer with a Resultado serialized by Json with GET allowed.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Reporting.WebForms;
using Oware.Util;
using Reexpediciones.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        #region COnsulta Público
        /// <summary>
        /// Objeto's shape depends on Mensaje: "1" means a list of [case rows, documents,
        /// magistrates] plus the second-instance list when one exists, "2" means the agreement-list
        /// rows; Correcto is false when neither search finds anything. idUsuario is not read.
        /// </summary>
        public ActionResult ConsultaExpediente(String Cadena, Int32 idSala = 0, Int32 idUsuario = 0)
        {
            Resultado resp = new Resultado();
            //Obtenemos datos de Lista
            SentenciasEntities EntityS = new SentenciasEntities();
            // Turning proxies off makes entities from EntityS serialize as plain objects. The case
            // search on the next line runs on a separate new context, so this setting does not
            // reach it.
            EntityS.Configuration.ProxyCreationEnabled = false;
            var sentencia = new SentenciasEntities().csp_Buscar_Expediente_sala_new(Cadena, idSala).ToList();
            if (sentencia.Count > 0)
            {
                List<Object> ListaFinal = new List<Object>();
                resp.Correcto = true;
                ListaFinal.Add(sentencia);
                //Obtenemos Documentos
                var idPrimeraInstancia = sentencia[0].id;
                var idExpediente = sentencia[0].idExpediente;
                // Documents carry only idPromocion, so they are reached through Promociones to
                // filter by case, then sorted by document type.
                var documentos = (from doc in EntityS.DocumentosSent
                                  join p in EntityS.Promociones
                                  on doc.idPromocion equals p.id
                                  where
                                  p.idNumExpediente == idExpediente
                                  orderby doc.idTipoDoc
                                  select doc).ToList();
                var idArea = sentencia[0].idArea;
                ListaFinal.Add(documentos);
                // Magistrates are taken from the area of the first case row, not from idSala.
                var magistrados = EntityS.Magistrados.Where(m => m.idArea == idArea).ToList();
                ListaFinal.Add(magistrados);
                //Obtenemos TOCA
                var segundaInstancia = EntityS.Segunda_Instancia.Where(s => s.idNumExpediente == idPrimeraInstancia).ToList();
                if(segundaInstancia.Count > 0)
                {
                    String label = "";
                    // Only the first second-instance record is labelled and returned, even if
                    // several match.
                    int id = int.Parse(segundaInstancia[0].id.ToString());
                    var tocas = EntityS.TOCAS.Where(t => t.idSegunda == id).ToList();
                    // id is reused as a position counter. For TOCAs A, B, C the loop builds "A",
                    // then "A y sus acumulados B", then "A y sus acumulados B, C". A single TOCA
                    // gives just "A", and none leaves the label empty.
                    id = 0;
                    foreach (TOCAS i in tocas)
                    {
                        if(id == 1)
                        {
                            label = label + " y sus acumulados ";
                        }
                        else if (id > 1)
                        {
                            label = label + ", ";
                        }
                        label = label + i.TOCA;
                        id++;
                    }
                    segundaInstancia[0].TOCA = label;
                    // Nulling the navigation collection keeps the related TOCAS entities out of
                    // the JSON, since the label already carries their numbers.
                    segundaInstancia[0].TOCAS = null;
                    ListaFinal.Add(segundaInstancia);
                }

                resp.Objeto = ListaFinal;
                resp.Mensaje = "1";
            }
            else 
            {
                // Fallback used only when no case matches: the same search string is tried against
                // the agreement lists of the same sala.
                var listaAcuerdos = new ListasAcuerdosEntities().csp_Buscar_Lista_sala(Cadena, idSala).ToList();
                if(listaAcuerdos.Count > 0)
                {
                    resp.Correcto = true;
                    resp.Objeto = listaAcuerdos;
                    resp.Mensaje = "2";
                } else
                {
                    resp.Correcto = false;
                }               
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Indicadores_general()
        {
            SentenciasEntities EntityS = new SentenciasEntities();
            Resultado resp = new Resultado();
            // Correcto is set to true whatever the procedure returns, including an empty list.
            var lista = EntityS.csp_Indicadores_general().ToList();
            resp.Correcto = true;
            resp.Objeto = lista;
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Indicadores_area(Int32 idSala)
        {
            SentenciasEntities EntityS = new SentenciasEntities();
            Resultado resp = new Resultado();
            var lista = EntityS.csp_Indicadores_proy_area(idSala).ToList();
            resp.Correcto = true;
            resp.Objeto = lista;
            // Mensaje echoes the requested sala id back alongside the figures.
            resp.Mensaje = idSala.ToString();
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Indicadores(Int32 idUsuario)
        {
            SentenciasEntities EntityS = new SentenciasEntities();
            Resultado resp = new Resultado();
            //Verificamos si existe el ususario dede lal ista de magistrados;
            var magistrado = EntityS.Re_us_proy.Where(p => p.idUsuario == idUsuario).FirstOrDefault();
            // Only users listed in Re_us_proy get figures. Anyone else gets Correcto false and no
            // Objeto.
            if(magistrado == null)
            {
                resp.Correcto = false;
            } else
            {
                var lista = EntityS.csp_Indicadores_proy_am(idUsuario).ToList();
                resp.Correcto = true;
                resp.Objeto = lista;
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult GuardarConsulta(string nombre, string email, string descripcion, string direccion, string telefono = null)
        {
            // Runs in two phases: the request is stored first, then mailed. A failed save returns
            // at once with the exception and sends nothing. A failed mail still leaves the saved
            // row, while the response reports Correcto false.
            Resultado resp = new Resultado();
            CedulasProfEntities mcedulasbd = new CedulasProfEntities();
            tb_defensoria_enlinea _defensoria = new tb_defensoria_enlinea();
            try
            {
                _defensoria.descripcion = descripcion;
                _defensoria.email = email;
                _defensoria.municipio_estado = direccion;
                _defensoria.nombre = nombre;
                _defensoria.telefono = telefono;
                // Server local time marks when the request arrived.
                _defensoria.fecha_solicitud = DateTime.Now;
                mcedulasbd.tb_defensoria_enlinea.Add(_defensoria);
                mcedulasbd.SaveChanges();
            }
            catch (Exception ex)
            {
                resp.Correcto = false;
                resp.Excepcion = ex;
                return Json(resp, JsonRequestBehavior.AllowGet);
            }
            try
            {

                string msj = "<html><body><center><h1><b>DEFENSORÍA DE OFICIO - VELVARA</b></h1></center><br>";
                msj = msj + "<h2>Nombre: " + nombre + ".</h2>";
                msj = msj + "<h3>Municipio y estado: <b>" + direccion + "</b></h3>";
                msj = msj + "<h3>Correo electrónico: <b>" + email + "</b></h3><br>";
                msj = msj + "<h3>Asunto: " + descripcion + "</h3>";
                msj += "</body></html>";
                // EnviarEmailDefensoria catches send errors itself, so this catch mainly sees
                // failures from building the SMTP client, such as a missing or non-numeric
                // SmtpPuerto setting.
                Resultado envio = EnviarEmailDefensoria(email, "Consulta en línea", msj);
                resp.Correcto = envio.Correcto;
                resp.Mensaje = envio.Mensaje;
            }
            catch (Exception ex)
            {
                resp.Correcto = false;
                resp.Excepcion = ex;
                return Json(resp, JsonRequestBehavior.AllowGet);
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        public Resultado EnviarEmailDefensoria(string destinos, string asunto, string mensaje)
        {
            // The HTML body is sent as UTF-8, and the server and port come from the SmtpServidor
            // and SmtpPuerto app settings. Send failures come back as Correcto false with the
            // exception text. Parsing the port happens outside the try, so a bad setting throws to
            // the caller.
            MailMessage mail = new MailMessage("defensoria@velvara.example", "defensoria@velvara.example", asunto, mensaje);
            mail.BodyEncoding = System.Text.Encoding.UTF8;
            mail.IsBodyHtml = true;
            // Asks the server for a delivery status notice only when delivery fails.
            mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

            SmtpClient cliente = new SmtpClient(ConfigurationManager.AppSettings["SmtpServidor"], int.Parse(ConfigurationManager.AppSettings["SmtpPuerto"]));
            cliente.DeliveryMethod = SmtpDeliveryMethod.Network;
            cliente.Credentials = new NetworkCredential("defensoria@velvara.example", "<DEFENSORIA_SMTP_PASSWORD>");
            Resultado resultado = new Resultado();
            try
            {
                cliente.Send(mail);
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Mensaje = ex.Message;
            }

            return resultado;
        }
        public ActionResult Logeo(String usuario, String Contrasena)
        {
            CedulasProfEntities mcedulasbd = new CedulasProfEntities();
            // Both fields must match exactly. If several rows match, the first one is used, and no
            // match serializes as a JSON null.
            var usuarioEncontrado = mcedulasbd.tb_usuarios.Where(u => u.Usuario == usuario && u.Contrasena == Contrasena).FirstOrDefault();
            // The user's password does not go back to the client.
            return Json(usuarioEncontrado == null ? null : new { usuarioEncontrado.id, usuarioEncontrado.Usuario }, JsonRequestBehavior.AllowGet);
        }

        //Función que regresa lista de Cedulas Profesionales
        public ActionResult BuscarListaCedula(string Cadena = "")
        {
            //Obtenemos datos de CEDULA PROF.
            var cedulaProf = new CedulasProfEntities().csp_Buscar_Cedula_lista(Cadena).ToList();
            // The list is returned bare, not wrapped in a Resultado, so the client receives the
            // array directly.
            return Json(cedulaProf, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Any idestatus is stored as given. MandarOficioCedula names codes 1 to 4 only. The
        /// updated entity is returned in Objeto.
        /// </summary>
        public ActionResult RegistrarEstatus(int idCedula, int idestatus)
        {
            Resultado resp = new Resultado();
            CedulasProfEntities CedulaEntity = new CedulasProfEntities();
            var cedulaP = CedulaEntity.tb_Cedula_Profesional.Where(c => c.id == idCedula).FirstOrDefault();
            if (cedulaP == null)
            {
                resp.Correcto = false;
                resp.Mensaje = "No se encontro el Registro en la Base de Datos";
            }
            else
            {
                // Fecha_Validación is stamped on every status change, not only the first one.
                cedulaP.Estatus = idestatus;
                cedulaP.Fecha_Validación = DateTime.Now;
                CedulaEntity.SaveChanges();
                resp.Correcto = true;
                resp.Objeto = cedulaP;
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        //Función para generar el reporte de la Cedula Profesional
        public ActionResult MandarOficioCedula(string Cedula)
        {
            ReportViewer reportViewer = new ReportViewer();
            List<csp_rpt_CedulaProf_Result> getReport = new List<csp_rpt_CedulaProf_Result>();
            string rutaTemporal = "~/Temporal/";
            getReport = GetCedula(Cedula);
            // Stops before rendering because getReport[0] is read below and an empty list would
            // throw.
            if (getReport.Count == 0)
            {
                return Json(new Resultado { Correcto = false, Mensaje = "No se encontró la cédula profesional" }, JsonRequestBehavior.AllowGet);
            }
            // The data source name "DSCedulaProf" must match the dataset declared inside
            // rptCedulaOficio.rdlc, or ReportViewer cannot bind the rows when rendering.
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.ReportPath = "";
            reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptCedulaOficio.rdlc");
            ReportDataSource source = new ReportDataSource("DSCedulaProf", getReport);
            reportViewer.LocalReport.DataSources.Add(source);
            reportViewer.LocalReport.Refresh();
            byte[] bytes = reportViewer.LocalReport.Render("PDF");
            // The PDF is named after the first row's number, so cédula 1234567 becomes
            // ~/Temporal/1234567_Cedula.pdf. WriteAllBytes overwrites the previous file for that
            // number, and ModalOficioCedula writes to the same path.
            string sfile = rutaTemporal + getReport[0].CedulaProfesional.ToString() + "_Cedula.pdf";
            System.IO.File.WriteAllBytes(Server.MapPath(sfile), bytes);
            //Mandamos Email
            string SVeredicto = "";
            // The codes match what GuardarCedula (1) and RegistrarEstatus store. Any other value
            // leaves the verdict blank in the mail.
            switch (getReport[0].Estatus)
            {
                case 1:
                    SVeredicto = "En verificación";
                    break;
                case 2:
                    SVeredicto = "Inválido";
                    break;
                case 3:
                    SVeredicto = "Válida";
                    break;
                case 4:
                    SVeredicto = "Inhabilitado";
                    break;
                default:
                    
                    break;
            }
            string msj = "<html><body><center><h1><b>REGISTRO DE CÉDULAS - VELVARA</b></h1></center><br>";
            msj = msj + "<h2>" + getReport[0].Nombre + " " + getReport[0].ApPaterno + " " + getReport[0].ApMaterno + ".</h2>";
            msj = msj + "<h3>Se realizó la verificación del Número de Cédula: <b>" + getReport[0].CedulaProfesional + "</b></h3>";
            msj = msj + "<h3>El resultado fue: <b>" + SVeredicto + "</b></h3><br>";
            msj += "Organismo Regional Ejemplar <a href='www.velvara.example'>(www.velvara.example)</a>";
            msj += "</body></html>";
            String email = getReport[0].CorreoE;
            // The alternate address is joined with a comma, which MailMessage's string recipient
            // parameter accepts as a list of recipients.
            if (!String.IsNullOrEmpty(getReport[0].CorreoE_Alt))
            {
                email = email + "," + getReport[0].CorreoE_Alt;
            }         
            // sfile is still a virtual path. EnviarEmail maps it to disk again to attach the file.
            Resultado envio = EnviarEmail(email, "Registro de Cédulas Profesionales", msj, sfile);
            //FIN email
            Resultado resp = new Resultado();
            resp.Correcto = envio.Correcto;
            resp.Mensaje = envio.Mensaje;
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Renders the same report as MandarOficioCedula, but instead of mailing it, passes the
        /// PDF's URL to the partial view through ViewBag.RutaCedula.
        /// </summary>
        public ActionResult ModalOficioCedula(string Cedula)
        {
            ReportViewer reportViewer = new ReportViewer();
            List<csp_rpt_CedulaProf_Result> getReport = new List<csp_rpt_CedulaProf_Result>();

            string rutaTemporal = "~/Temporal/";
            getReport = GetCedula(Cedula);

            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.ReportPath = "";
            reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/rptCedulaOficio.rdlc");
            ReportDataSource source = new ReportDataSource("DSCedulaProf", getReport);
            reportViewer.LocalReport.DataSources.Add(source);
            reportViewer.LocalReport.Refresh();
            byte[] bytes = reportViewer.LocalReport.Render("PDF");
            string sfile = rutaTemporal + getReport[0].CedulaProfesional.ToString() + "_Cedula.pdf";
            System.IO.File.WriteAllBytes(Server.MapPath(sfile), bytes);
            // The #zoom=100 fragment is a PDF open parameter that asks browser PDF viewers to show
            // the page at 100%.
            ViewBag.RutaCedula = Url.Content(sfile) + "#zoom=100";
            return PartialView();
        }
        public List<csp_rpt_CedulaProf_Result> GetCedula(string NumCedula)
        {
            // Both report actions share this single procedure call, and its rows feed the report
            // directly.
            return new CedulasProfEntities().csp_rpt_CedulaProf(NumCedula).ToList();
        }

        [HttpPost]
        public ActionResult GuardarCedula(string Nombre, string ApPaterno, string ApMaterno, string Cedula, string CURP,
            string CorreoE, string CorreoO, string Dir, string Tel, Base64File[] archivos)
        {
            // The record is inserted before its files are written because the folder and document
            // rows need the database-generated id. Images are then written to ~/Archivos/REG-{id},
            // and a second SaveChanges commits their Documentos rows.
            Resultado resp = new Resultado();
            CedulasProfEntities mcedulasbd = new CedulasProfEntities();
            //Validamos que se encuentre Register
            var CedulaProfesional = mcedulasbd.tb_Cedula_Profesional.Where(c => c.CedulaProfesional == Cedula.Trim() ).FirstOrDefault();
            if (CedulaProfesional != null)
            {
                resp.Correcto = false;
                resp.Mensaje = "Ya se encuentra dado de Alta el número de Cedula Profesional";
                return Json(resp, JsonRequestBehavior.AllowGet);
            }
            // Fewer than two files is rejected. Extra files are accepted and each one gets the
            // next type number.
            if (archivos.Length < 2) {
                resp.Correcto = false;
                resp.Mensaje = "Debe de adjuntar los dos lados de la Cedula Profesional";
                return Json(resp, JsonRequestBehavior.AllowGet);
            }
            tb_Cedula_Profesional cedula = new tb_Cedula_Profesional();
            cedula.Nombre = Nombre;
            cedula.ApMaterno = ApMaterno;
            cedula.ApPaterno = ApPaterno;
            cedula.Telefono = Tel;
            cedula.CedulaProfesional = Cedula;
            cedula.CorreoE = CorreoE;
            cedula.CorreoE_Alt = CorreoO;
            cedula.CURP = CURP;
            cedula.Direccion = Dir;
            cedula.Fecha_Registro = DateTime.Now;
            //Ruta Temporal mientras se pasan los archivos
            cedula.Cedula_F = "";
            cedula.Cedulo_T = "";
            // Status 1 is the one MandarOficioCedula reports as "En verificación".
            cedula.Estatus = 1; //Estatus: En Validación.
            mcedulasbd.tb_Cedula_Profesional.Add(cedula);
            // This save fills cedula.id. If a later step throws, this row stays, and a retry with
            // the same number is rejected by the duplicate check above.
            mcedulasbd.SaveChanges();

            int idCedula = cedula.id;

            //Guardamos Archivo en Servidor
            String ruta_path = Server.MapPath("~/Archivos/REG-") + idCedula.ToString();
            ValidarRuta(ruta_path);
            // The first file becomes type 3 (front) and the second type 4 (back), the two types
            // ObtenerImagenes looks up. The array order therefore decides which side is which.
            int tipoArchivo = 3;
            foreach (Base64File archivo in archivos)
            {
                // Path.GetFileName drops any directory part of the uploaded name, so
                // "fotos/frente.jpg" as the first file yields Cedula_FTE<time>_3_frente.jpg. The
                // hhmmss part uses a 12-hour clock with no AM/PM.
                string nombre = "Cedula_FTE" + DateTime.Now.ToString("hhmmssddMMyyyy") + "_" + tipoArchivo + "_" + Path.GetFileName(archivo.filename);
                Documentos documento = new Documentos();
                documento.idCedula = idCedula;
                // Stored relative to ~/Archivos because LeerArchivo prepends that folder when
                // reading the file back.
                documento.dirRemota = "/REG-" + idCedula + "/" + nombre;
                documento.fec_registro = DateTime.Now;
                documento.idTipoArchivo = tipoArchivo;
                documento.Activo = true;
                archivo.Guardar(ruta_path + "/" + nombre);
                mcedulasbd.Documentos.Add(documento);
                tipoArchivo++;
            }
            // All document rows are committed together here, after every file has been written.
            mcedulasbd.SaveChanges();
            resp.Correcto = true;
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        public bool ValidarRuta(string Ruta)
        {
            if (!Directory.Exists(Ruta))
            {
                Directory.CreateDirectory(Ruta);
            }
            // Directory.CreateDirectory also builds any missing parent folders. The method returns
            // true in every case.
            return true;
        }
        public ActionResult ObtenerImagenes(int id)
        {
            Resultado resp = new Resultado();
            CedulasProfEntities Entity = new CedulasProfEntities();
            //Ruta Anverso
            String Texto = "";
            // The array index is fixed: 0 holds the front and 1 the back. Texto acts only as a
            // flag, and any missing side makes the response fail.
            String[] Imagen = new String[2];
            //ATACHMENT DOCS
            var anverso = Entity.Documentos.Where(c => c.idCedula == id && c.idTipoArchivo == 3 && c.Activo == true).FirstOrDefault();
            if (anverso == null)
                Texto = Texto + "Cédula Frente<br>";
            else
            {
                // LeerArchivo loads the whole file into memory. If the row exists but the file is
                // gone from disk, it throws rather than reporting the side as missing.
                Imagen[0] = "data:image/jpg;base64," + LeerArchivo(anverso.dirRemota);
            }
            var reverso = Entity.Documentos.Where(a => a.idCedula == id && a.idTipoArchivo == 4 && a.Activo == true).FirstOrDefault();
            if (reverso == null)
                Texto = Texto + "Cédula Reverso<br>";
            else
            {
                Imagen[1] = "data:image/jpg;base64," + LeerArchivo(reverso.dirRemota);
            }
            if (Texto.Length > 0)
            {
                resp.Correcto = false;
                resp.Mensaje = "Los documentos no se subieron de forma correcta. Favor de solicitarlos";
            }
            else
            {
                resp.Correcto = true;
                resp.Objeto = Imagen;
            }

            return Json(resp, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// NonAction keeps MVC from exposing this public helper as a routable action.
        /// </summary>
        [NonAction]
        public String LeerArchivo(String DirRemota)
        {
            string path = Server.MapPath("~/Archivos/" + DirRemota);

            byte[] Bytes = System.IO.File.ReadAllBytes(path);
            return Convert.ToBase64String(Bytes);
        }
        /// <summary>
        /// Attaches the PDF at the virtual path rutaPDF and sends it to the comma-separated
        /// destinos. Creating the attachment and parsing the port happen outside the try, so a
        /// missing file or bad setting throws to MandarOficioCedula, which does not catch it.
        /// </summary>
        public Resultado EnviarEmail(string destinos, string asunto, string mensaje, string rutaPDF)
        {
            MailMessage mail = new MailMessage("registro.cedulas@velvara.example", destinos, asunto, mensaje);
            mail.BodyEncoding = System.Text.Encoding.UTF8;
            mail.IsBodyHtml = true;
            mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
            Attachment attachment;
            // The file is attached as generic binary content.
            attachment = new Attachment(Server.MapPath(rutaPDF), "application/octet-stream");
            //Add time stamp information for the file.
            ContentDisposition disposition = attachment.ContentDisposition;
            // Copies the file's disk timestamps into the attachment's Content-Disposition header.
            disposition.CreationDate = System.IO.File.GetCreationTime(Server.MapPath(rutaPDF));
            disposition.ModificationDate = System.IO.File.GetLastWriteTime(Server.MapPath(rutaPDF));
            disposition.ReadDate = System.IO.File.GetLastAccessTime(Server.MapPath(rutaPDF));
            //Add the file attachment to this e-mail message.
            
            mail.Attachments.Add(attachment);

            SmtpClient cliente = new SmtpClient(ConfigurationManager.AppSettings["SmtpServidor"], int.Parse(ConfigurationManager.AppSettings["SmtpPuerto"]));
            cliente.DeliveryMethod = SmtpDeliveryMethod.Network;
            cliente.Credentials = new NetworkCredential("registro.cedulas@velvara.example", "<CEDULAS_SMTP_PASSWORD>");
            Resultado resultado = new Resultado();
            try
            {
                cliente.Send(mail);
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Mensaje = ex.Message;
            }
            // Disposing the attachments closes their file streams, so the PDF is not left open
            // when the next render overwrites the same path.
            mail.Attachments.Dispose();
            return resultado;
        }
        #endregion

        #region Guardar Tocas Desde Escritorio

        //Guardar Tocas
        public Boolean GuardarTocaDB(TOCAS toca, int idUsuario)
        {
            // Stamps the TOCA as active with the current time and creating user, then saves it.
            // Any exception is swallowed and reported only as false, so callers get no error
            // details.
            Boolean correcto = false;
            SentenciasEntities db = new SentenciasEntities();

            try
            {
                toca.Activo = true;
                toca.FechaAlta = DateTime.Now;
                toca.IdUsuarioAlta = idUsuario;
                db.TOCAS.Add(toca);
                db.SaveChanges();
                correcto = true;
            }
            catch (Exception)
            {
                correcto = false;
            }

            return correcto;
        }

        #endregion
    }
}
