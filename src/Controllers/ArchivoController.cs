/*
 * Handles appointments to consult case files. One view reads an encrypted session token into
 * ViewBag; JSON actions list and search a sala's appointments, list locations and report how full
 * each time slot is on a date; other actions decline or accept an appointment and email the
 * person. Accepting runs in this order: AsignarFecha saves the date and slot,
 * GenerarAcuseCitaExpediente writes a PDF acknowledgement under ~/Temporal and returns its virtual
 * path in Resultado.Objeto, and EnviarEmail maps that path and attaches the file. Two Entity
 * Framework contexts held in fields are shared by all actions: db for users and roles, and dbCitas
 * for appointments, slots and locations. The JSON actions return a Resultado whose Correcto and
 * Objeto carry the outcome, with Mensaje or Excepcion filled when an error is caught.
 */
using Newtonsoft.Json;
using Oware.Util;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Data.Entity.Core.Objects;
using Seguridad;
using static Reexpediciones.Controllers.SentenciasController;
using iTextSharp.text.pdf;
using iTextSharp.text;
using QRCoder;
using System.Net.Mail;
using System.Configuration;

namespace Reexpediciones.Controllers
{
    public class ArchivoController : Controller
    {
        /// <summary>
        /// Clase para Dias
        /// </summary>
        public class CitasDiaria
        {
            /// <summary>
            /// The date exactly as passed to ObtenerHorario, including any time part; the time is
            /// stripped only for the database comparison.
            /// </summary>
            public DateTime fecha;
            /// <summary>
            /// Holds the HorarioExpediente row id of the slot, not a clock hour; the client sends
            /// it back as idHorario to AsignarFecha.
            /// </summary>
            public int Hora;
            /// <summary>
            /// True once the slot has three or more appointments on the date.
            /// </summary>
            public bool ocupado;
            /// <summary>
            /// The slot's display text, copied from HorarioExpediente.Hora.
            /// </summary>
            public string Horario;
            /// <summary>
            /// Filled only for full slots, with the appointment count as text (for example "3"); it
            /// stays null for free slots.
            /// </summary>
            public string Persona;
        }

        /// <summary>
        /// ASP.NET MVC builds one controller per request, so this context and dbCitas below last
        /// for a single request; db serves Usuarios, Rol_seguridad and csp_Obtener_Usuario.
        /// </summary>
        SentenciasEntities db = new SentenciasEntities();
        /// <summary>
        /// Context for CitasExpediente, HorarioExpediente, Ubicacion and the appointment stored
        /// procedures used by the JSON actions.
        /// </summary>
        CitasEnLineaEntities dbCitas = new CitasEnLineaEntities();

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Vista de la Cita de Consulta de Expediente
        /// </summary>
        /// <param name="token">Token de la sesión con usuario, rol, sala y permisos</param>
        /// <returns>Redirecciona a la Vista</returns>
        public ActionResult CitasExpediente(string token)
        {
            // With no token there is no user to show, so the request is sent back to the
            // Sentencias start page before anything is decrypted.
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            
            // The decrypted text is split on ';': the first segment holds the user data and the
            // optional second segment holds the permission codes.
            string desencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var parametros = desencriptado.Split(';');
            if (parametros.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
            // The first segment is comma-separated key:value pairs read by position, as in
            // "id:12,rol:3,idsala:4,sala:Primera". Index 0 gives idUsuario "12", index 2 gives
            // idSala "4" and index 3 gives Sala "Primera". Index 1 is not read, because the role
            // comes from ObtenerRol. A token with fewer than four pairs, or a pair without ':',
            // throws an index error, and this action does not catch it.
            var usuario = parametros[0].Split(',');///Id usuario,rol seguridad,idsala, sala

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = usuario[0].Split(':')[1];
            // Convert.ToInt32 throws on a non-numeric id. An id with no csp_Obtener_Usuario row
            // yields an empty list, and the next line redirects on it.
            var consultarDatos = ObtenerUsuario(Convert.ToInt32(usuario[0].Split(':')[1]));
            if (consultarDatos.Count == 0) { return RedirectToAction("Index", "Sentencias"); }
            ViewBag.Usuario = consultarDatos[0].Nombre;
            ViewBag.Sala = usuario[3].Split(':')[1];
            ViewBag.idSala = usuario[2].Split(':')[1];
            // ObtenerRol returns null when the user has no matching Rol_seguridad row, and then
            // .Nombre throws.
            ViewBag.Rol = ObtenerRol(Convert.ToInt32(usuario[0].Split(':')[1])).Nombre;
            
            // A token without a ';' segment leaves every permission flag unset, so the view sees
            // them all as null.
            if (parametros.Length > 1)
            {
                var permiso = parametros[1].Split(',');//viene con id de permiso p'id'
                AsignarPermisos(permiso);
            }
            return View();
        }

        /// <summary>
        /// Obtener las Citas de Consulta de Expedientes
        /// </summary>
        /// <param name="idUsuario">ID del Usuario Logeado</param>
        /// <param name="idTipo">Tipo I = 1, Tipo Otro = Sala</param>
        /// <returns>json</returns>
        public ActionResult ObtenerCitasExpedientes(int idUsuario, int? idTipo = 0)
        {
            Resultado res = new Resultado();
            List<csp_ListaExpedientePorSala_Result> listaCita = new List<csp_ListaExpedientePorSala_Result>();
            try
            {
                // Only the user who logged in (Sentencias/Login keeps the id in the session) sees his sala's appointments.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                // Reaching this line means the session id matched. A missing Usuarios row leaves
                // usuario null, and the idArea read in the else branch then throws; the catch
                // reports it as Correcto false.
                var usuario = db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();
                // The user with id 65 gets the list from csp_listaCitasExpedientes, which takes no
                // area; every other user gets only the appointments of the area stored on their
                // Usuarios row.
                if (idUsuario == 65)
                {
                    var query = dbCitas.csp_listaCitasExpedientes(idTipo).ToList();
                    res.Objeto = query;
                }
                else
                {
                    // idArea is read through ToString and int.Parse, so a null idArea becomes an
                    // empty string and throws a FormatException, which ends as Correcto false.
                    listaCita = dbCitas.csp_ListaExpedientePorSala(int.Parse(usuario.idArea.ToString()), idTipo).ToList();
                    res.Objeto = listaCita;
                }
                res.Correcto = true;
            }
            catch (Exception ex)
            {
                res.Correcto = false;
                res.Excepcion = ex;
                res.Mensaje = ex.Message;
            }

            // AllowGet is needed because the MVC Json helper refuses GET requests by default, and
            // these actions are read with GET.
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Obtener las Citas de Consulta de Expedientes por Fecha
        /// </summary>
        /// <param name="idUsuario">ID del Usuario Logeado</param>
        /// <param name="Fecha">Si es nulo muestra todas las fechas de la sala en la que está logeado el usuario</param>
        /// <returns>json</returns>
        public ActionResult BuscarCitasFecha(int idUsuario, DateTime? Fecha =null)
        {
            Resultado res = new Resultado();
            List<csp_BuscarCitasExpedienteFechaSala_Result> listaCita = new List<csp_BuscarCitasExpedienteFechaSala_Result>();
            try
            {
                // With no idUsuario in the session, Convert.ToInt64(null) gives 0. Any positive
                // idUsuario then mismatches, and the thrown exception comes back as Correcto false
                // with its message.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                var usuario = db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();

                // As in ObtenerCitasExpedientes, id 65 searches across all areas. Other users are
                // limited to their idArea, and a null Fecha is passed on to the procedure as is.
                if (idUsuario == 65)
                {
                    var query = dbCitas.csp_BuscarCitasExpedienteFecha(Fecha).ToList();
                    res.Objeto = query;
                }
                else
                {
                    // int.Parse on idArea.ToString() fails in the same way for a null area or a
                    // missing user, and the catch reports it.
                    listaCita = dbCitas.csp_BuscarCitasExpedienteFechaSala(int.Parse(usuario.idArea.ToString()), Fecha).ToList();
                    res.Objeto = listaCita;
                }
                res.Correcto = true;
            }
            catch (Exception ex)
            {
                res.Correcto = false;
                res.Excepcion = ex;
                res.Mensaje = ex.Message;
            }

            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Obtener Ubicación del Expediente
        /// </summary>
        /// <returns>json</returns>
        public ActionResult ObtenerUbicacion()
        {
            Resultado res = new Resultado();

            // This action has no try/catch, so a database failure surfaces as a server error
            // rather than as a Resultado.
            var query = dbCitas.Ubicacion.Select(u => u).ToList();
            res.Objeto = query;
            res.Correcto = true;
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Obtener el Horario de Disponibilidad de Citas
        /// </summary>
        /// <param name="fecha">Fecha de la Cita</param>
        /// <returns>json</returns>
        public ActionResult ObtenerHorario(DateTime fecha)
        {
            Resultado res = new Resultado();
            try
            {
                // Every slot is returned in the list, free or full; the loop below adds one
                // CitasDiaria per HorarioExpediente row, in the order the query returns them.
                var query = dbCitas.HorarioExpediente.Select(h => h).ToList();

                List<CitasDiaria> lstDias = new List<CitasDiaria>();
                foreach (var horario in query)
                {
                    CitasDiaria dia = new CitasDiaria();
                    // The time of day is dropped so the comparison matches appointments stored at
                    // midnight of that date; for example, a fecha of 10:30 on a day becomes 00:00
                    // of the same day.
                    var fechaDia = new DateTime(fecha.Year, fecha.Month, fecha.Day);
                    // This runs one query per slot, counting that slot's appointments on the day.
                    var citas = dbCitas.CitasExpediente.Where(c => c.Fecha == fechaDia && c.idHorario == horario.id).ToList();

                    dia.fecha = fecha;
                    dia.Horario = horario.Hora;
                    dia.Hora = horario.id;
                    // Three is the capacity per slot. Two existing appointments leave the slot
                    // free with Persona null; three or more mark it ocupado with Persona set to
                    // "3" or higher.
                    if (citas.Count < 3)
                    {
                        dia.ocupado = false;
                    }
                    else
                    {
                        dia.ocupado = true;
                        dia.Persona = citas.Count.ToString();
                    }

                    lstDias.Add(dia);
                }
                res.Objeto = lstDias;
                res.Correcto = true;
            }
            catch (Exception ex)
            {
                // Only Excepcion is filled here, so the client gets no Mensaje and whatever
                // Correcto the new Resultado starts with.
                res.Excepcion = ex;
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Notificar por correo que la cita no puede atenderse
        /// </summary>
        /// <param name="cita">Datos de la Cita</param>
        /// <returns>json</returns>
        public ActionResult NegarCita(CitasExpediente cita)
        {
            Resultado res = new Resultado();
            try
            {
                // Only cita.id is used from the posted data. If no row has that id, citaGuardada
                // is null, the Nombre read below throws, and the catch returns Correcto false with
                // the exception message.
                var citaGuardada = dbCitas.CitasExpediente.Where(c => c.id == cita.id).FirstOrDefault();
                // res was just created and nothing has set Objeto, so direccion is null and
                // EnviarEmail sends the notice without an attachment.
                string direccion = res.Objeto?.ToString();

                string msg = "<html><body><center><h1><b>CONSULTA DE EXPEDIENTE</b></h1></center><br>";
                // The stored name is HTML-encoded because it is placed inside an HTML body;
                // characters such as < or & then show as text instead of markup.
                msg += "<h2>Estimado(a): "+WebUtility.HtmlEncode(citaGuardada.Nombre)+"</h2><br>";
                msg+= "<h3>Por el momento el expediente solicitado no se encuentra en la secretaría. Recibiras la confirmación cuando el expediente regrese a la secretaría. </h3>";                
                msg += "</body></html>";
                // To the address the request holds, not to the one the form sends.
                Resultado envio = EnviarEmail(citaGuardada.Correo, "Cita VELVARA", msg, direccion);
               
                // The outcome is the email's outcome only; the appointment row is not changed by
                // declining it.
                res.Correcto = envio.Correcto;
                res.Mensaje = envio.Mensaje;
            }
            catch (Exception ex)
            {
                res.Correcto = false;
                res.Excepcion = ex;
                res.Mensaje = ex.Message;
            }


            return Json(res, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Asignar la Fecha y Hora de la Cita
        /// </summary>
        /// <param name="cita">Datos de la Cita</param>
        /// <param name="idHorario">Id del horario seleccionado</param>
        /// <returns>json</returns>
        public ActionResult AsignarFecha(csp_listaCitasExpedientes_Result cita, int idHorario)
        {
            Resultado res = new Resultado();
            try
            {
                // The row is looked up by the posted id, and the date written to it comes from the
                // posted cita as well.
                var citaGuardada = dbCitas.CitasExpediente.Where(c => c.id == cita.id).FirstOrDefault();
                if (citaGuardada!= null)
                {
                    // The date is stored as received from the request; this method does not check
                    // it against slot capacity, which ObtenerHorario only reports.
                    citaGuardada.Fecha = cita.Fecha;
                    citaGuardada.idHorario = idHorario;
                    citaGuardada.Aceptado = true;
                    citaGuardada.FechaAceptado = DateTime.Now;
                    // Saving must come first: GenerarAcuseCitaExpediente reads the appointment
                    // back through csp_InfoCitaExpediente, so the PDF shows the new date and slot
                    // only after this commit. The acceptance stays saved even if the PDF or the
                    // email fails later.
                    dbCitas.SaveChanges();
                    // res is replaced by the PDF result. On success its Objeto is the virtual path
                    // of the new acknowledgement, read a few lines below.
                    res = GenerarAcuseCitaExpediente(cita.id);
                    // If idHorario matches no HorarioExpediente row, hora is null and building the
                    // message throws at hora.Hora, after the appointment is already saved.
                    var hora = dbCitas.HorarioExpediente.Where(h => h.id == idHorario).FirstOrDefault();

                    if (!res.Correcto)
                    {
                        res.Correcto = false;
                        return Json(res, JsonRequestBehavior.AllowGet);
                    }
                    // This is a virtual path starting with "~/Temporal/", which EnviarEmail maps
                    // to disk before attaching.
                    string direccion = res.Objeto.ToString();
                    
                    string msg = "<html><body><center><h1><b>ACUSE DE CITA DE CONSULTA DE EXPEDIENTE</b></h1></center><br>";
                    // The name here comes from the posted data, not the stored row, and is
                    // HTML-encoded for the same reason as in NegarCita.
                    msg += "<h2>Estimado(a): "+WebUtility.HtmlEncode(cita.Nombre)+"</h2><br>";
                    msg += "<h3>En cumplimiento a lo señalado en el acuerdo VELVARA/8EXT/02/2020 aprobado por el Pleno del Órgano Jurisdiccional Ejemplo (VELVARA), se adjunta al presente correo el acuse de su cita en la siguiente fecha:</h3>";
                    // A null Fecha produces an empty date in the message instead of an error.
                    msg += "<h3>Fecha: <b>" + cita.Fecha?.ToString("dd/MM/yyyy") + "</b></h3>";
                    msg += "<h3>Hora: <b>" + hora.Hora + "</b></h3><br>";

                    msg += "<div class='jumbotron'><h2>IMPORTANTE</h2><ul><li>Sólo podrán consultar las personas que acrediten la personalidad jurídica en dicho expediente.</li>";
                    msg += "<li>Al asistir a la consulta de expediente, deberás ingresar a la Torre con cubrebocas, por lo contrario, no será permitido el acceso al Tribunal.</li>";
                    msg += "<li>Si el día de la cita presentas síntomas de resfriado, se te invita a que no asistas con la finalidad de salvaguardar la salud de las personas. </li>";
                    msg += "</body></html>";

                    // The recipient is the stored Correo, while the name and date in the body come
                    // from the request.
                    Resultado envio = EnviarEmail(citaGuardada.Correo, "Cita VELVARA", msg,direccion);
                    // Correcto now reflects only the sending; a false here still leaves the
                    // appointment accepted and the PDF on disk.
                    res.Correcto = envio.Correcto;
                    res.Mensaje = envio.Mensaje;
                }
                else
                {
                    res.Correcto = false;
                    res.Mensaje = "La cita no existe.";
                }
            }
            catch (Exception ex)
            {
                res.Correcto = false;
                res.Excepcion = ex;
                res.Mensaje = ex.Message;
            }


            return Json(res, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Actualizar la Ubicación
        /// </summary>
        /// <param name="idCita">ID de Cita</param>
        /// <param name="idUbibcacion">ID de la nueva Ubicación</param>
        /// <returns>json</returns>
        public ActionResult ActualizarUbicacion(int idCita, int idUbibcacion)
        {
            Resultado res = new Resultado();
            try
            {

                // A missing appointment returns early with a message, so SaveChanges is never
                // reached for it.
                var citaGuardada = dbCitas.CitasExpediente.Where(c => c.id == idCita).FirstOrDefault();
                if (citaGuardada == null)
                {
                    res.Correcto = false;
                    res.Mensaje = "La cita no existe";
                    return Json(res, JsonRequestBehavior.AllowGet);
                }
                // The location id is stored as given; this method does not check it against the
                // Ubicacion table.
                citaGuardada.idUbicacion = idUbibcacion;
                dbCitas.SaveChanges();
                res.Correcto = true;
                
            }
            catch (Exception ex)
            {
                res.Correcto = false;
                res.Excepcion = ex;
                res.Mensaje = ex.Message;
            }


            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Generar el Acuse de Cita para el Usuario
        /// </summary>
        /// <param name="id">ID de Cita</param>
        /// <returns>Resultado</returns>
        public Resultado GenerarAcuseCitaExpediente(int id)
        {
            Resultado res = new Resultado();
            string direccion = "";
            // If the procedure returns no row, cita is null and the path building below throws;
            // this method does not catch it, so the caller's catch handles it, as AsignarFecha
            // does.
            var cita = dbCitas.csp_InfoCitaExpediente(id).FirstOrDefault();

            var generarPDF = new Document(PageSize.Letter);
            // The file name is the appointment date as yyyyMMdd, then the slot text with ':'
            // turned into '_' and spaces removed, then the id. For example, slot "10:00 AM" and id
            // 57 give "~/Temporal/<yyyyMMdd>10_00AM_57_CitaExpediente.pdf". A null Fecha leaves
            // the date part empty, and a null Hora throws.
            direccion = "~/Temporal/" + cita.Fecha?.ToString("yyyyMMdd")+ cita.Hora.Replace(":", "_").Replace(" ",  "") + "_" + id + "_CitaExpediente.pdf";
            // FileMode.Create overwrites an existing file of the same name, so generating the
            // acknowledgement again for the same appointment and slot replaces the earlier PDF.
            var archivo = new FileStream(Server.MapPath(direccion), FileMode.Create);
            // The writer must be tied to the document before Open; iTextSharp streams the pages to
            // the file as content is added.
            var escritor = PdfWriter.GetInstance(generarPDF, archivo);
            generarPDF.AddTitle("Cita Electrónica");
            generarPDF.AddCreator("VELVARA");
            generarPDF.Open();
            
            var imagen = Image.GetInstance(Server.MapPath("~/Resources/logotejav.jpg"));
            imagen.BorderWidth = 0;
            imagen.Alignment = Element.ALIGN_CENTER;
            // The factor makes the logo 150 points wide whatever its pixel size. For an image 600
            // wide, 150 / 600 = 0.25, and ScalePercent receives 25. The float division works
            // because imagen.Width is a float.
            float tamañoImagen = 150 / imagen.Width;
            
            imagen.ScalePercent(tamañoImagen * 100);
            generarPDF.Add(imagen);
            generarPDF.Add(new Chunk("\n"));
            Font info = new Font(Font.TIMES_ROMAN, 12, Font.NORMAL, BaseColor.Black);

            var encabezadoFont = new Font(Font.TIMES_ROMAN);
            encabezadoFont.Size = 22;
            encabezadoFont.SetStyle("bold");
            var tituloFont = new Font(Font.TIMES_ROMAN);
            tituloFont.Size = 12;

            
            var subTitulFont = new Font(Font.TIMES_ROMAN);
            subTitulFont.Size = 8;
            var nombreText = new Font(Font.TIMES_ROMAN);
            nombreText.Size = 10;
            nombreText.SetStyle("bold");
            
            var parrafoT = new Paragraph("ACUSE DE CITA DE CONSULTA DE EXPEDIENTE", encabezadoFont);
            parrafoT.Alignment = Element.ALIGN_CENTER;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));

            parrafoT = new Paragraph("Estimado(a): ", tituloFont);
            parrafoT.Alignment = Element.ALIGN_LEFT;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("En cumplimiento a lo señalado en el acuerdo VELVARA/8EXT/02/2020 aprobado por el Pleno del Órgano Jurisdiccional Ejemplo (VELVARA), le informa que ha sido registrada su cita para consulta de expediente ante este órgano jurisdiccional ubicado en Calle Ejemplo No. 100 Colonia Centro código postal 00000 Quinto Piso en la Ciudad Ejemplo. ", tituloFont);
            parrafoT.Alignment = Element.ALIGN_JUSTIFIED;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            // The table has three columns, so AddCell fills it row by row: the first three cells
            // form the header row and the next three the value row.
            var cabeceraC = new PdfPTable(3);
            cabeceraC.WidthPercentage = 100;
            PdfPCell celdaHeader = new PdfPCell(new Phrase("Nombre de la persona que consultará el expediente", tituloFont));
            celdaHeader.BorderWidth = 1;
            celdaHeader.HorizontalAlignment = Element.ALIGN_CENTER;

            PdfPCell celdaHeader1 = new PdfPCell(new Phrase("Fecha y Hora de cita", tituloFont));
            celdaHeader1.BorderWidth = 1;
            celdaHeader1.HorizontalAlignment = Element.ALIGN_CENTER;

            PdfPCell celdaHeader2 = new PdfPCell(new Phrase("Número de Expediente", tituloFont));
            celdaHeader2.BorderWidth = 1;
            celdaHeader2.HorizontalAlignment = Element.ALIGN_CENTER;
            // The header cells are added before the celdaHeader variables are reused for the
            // values, so each row keeps its own cell objects.
            cabeceraC.AddCell(celdaHeader);
            cabeceraC.AddCell(celdaHeader1);
            cabeceraC.AddCell(celdaHeader2);

            String texto = cita.Nombre;
            celdaHeader = new PdfPCell(new Phrase(texto, tituloFont));
            celdaHeader.BorderWidth = 1;
            celdaHeader.HorizontalAlignment = Element.ALIGN_CENTER;

            texto = cita.Fecha?.ToString("dd/MM/yyy") + " " + cita.Hora;
            celdaHeader1 = new PdfPCell(new Phrase(texto, tituloFont));
            celdaHeader1.BorderWidth = 1;
            celdaHeader1.HorizontalAlignment = Element.ALIGN_CENTER;

            texto = cita.NumExpediente;
            celdaHeader2 = new PdfPCell(new Phrase(texto, tituloFont));
            celdaHeader2.BorderWidth = 1;
            celdaHeader2.HorizontalAlignment = Element.ALIGN_CENTER;
            // These three cells line up under the header in the same order: name, date with slot,
            // and case file number.
            cabeceraC.AddCell(celdaHeader);
            cabeceraC.AddCell(celdaHeader1);
            cabeceraC.AddCell(celdaHeader2);

            generarPDF.Add(cabeceraC);

            parrafoT = new Paragraph("IMPORTANTE", encabezadoFont);
            parrafoT.Alignment = Element.ALIGN_CENTER;
            generarPDF.Add(parrafoT);
            // Passing false makes an unnumbered list, so the three notices are shown as bullet
            // items.
            iTextSharp.text.List list = new iTextSharp.text.List(false);
            list.Add(new ListItem("Sólo podrán consultar las personas que acrediten la personalidad jurídica en dicho expediente.", tituloFont));
            list.Add(new ListItem("Al asistir a la consulta de expediente, deberás ingresar a la Torre con cubrebocas, por lo contrario, no será permitido el acceso al Tribunal.", tituloFont));
            list.Add(new ListItem("Si el día de la cita presentas síntomas de resfriado, se te invita a que no asistas con la finalidad de salvaguardar la salud de las personas.", tituloFont));
            generarPDF.Add(list);
            
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("Aviso de Privacidad Simplificado de Usuarios del Sistema de Consulta de Expedientes", nombreText);
            parrafoT.Alignment = Element.ALIGN_CENTER;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("El Órgano Jurisdiccional Ejemplo, es el responsable del tratamiento de los datos personales que nos proporcione.", subTitulFont);
            parrafoT.Alignment = Element.ALIGN_JUSTIFIED;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("Sus datos personales, serán utilizados para las siguientes finalidades: a) Establecer la fecha y hora de la consulta para el acceso a las instalaciones del Tribunal;  b) Notificar vía electrónica la fecha y hora asignada; c) Localizar con la nomenclatura el expediente que desea consultar; d) En el caso de no estar autorizado en el expediente, conforme a las disposiciones aplicables en el Código de Procedimientos Administrativos del Estado Ejemplo, se comunicará la improcedencia de la consulta;  y e) Emitir estadísticas sin que se haga identificable al titular de los datos personales. Así mismo se comunica que no se efectuarán tratamientos adicionales.", subTitulFont);
            parrafoT.Alignment = Element.ALIGN_JUSTIFIED;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("Se informa que no se realizarán transferencias que requieran su consentimiento, salvo aquellas que sean necesarias para atender requerimientos de información de una autoridad competente, debidamente fundados y motivados.");
            parrafoT.Alignment = Element.ALIGN_JUSTIFIED;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            parrafoT = new Paragraph("Para mayor información acerca del tratamiento y de los derechos que puede hacer valer, usted puede acceder al aviso de privacidad integral a través de la dirección electrónica: http://citas.example/avisosprivacidad.html.", subTitulFont);
            parrafoT.Alignment = Element.ALIGN_JUSTIFIED;
            generarPDF.Add(parrafoT);
            generarPDF.Add(new Chunk("\n"));
            // The document is closed first so iTextSharp writes its final structures, and then the
            // writer and the stream are closed. If the stream were closed first, the PDF would be
            // left incomplete.
            generarPDF.Close();
            escritor.Close();
            archivo.Close();

            res.Correcto = true;
            // The virtual path, not the mapped disk path, is returned; EnviarEmail calls
            // Server.MapPath on it again.
            res.Objeto = direccion;

            return res;
        }

        /// <summary>
        /// Envio de Email
        /// </summary>
        /// <param name="destinos">Email del destinatario</param>
        /// <param name="asunto">Asunto del Email(Titulo)</param>
        /// <param name="mensaje">Mensaje a mostrar en el Cuerpo del Email</param>
        /// <param name="rutaPDF">Ruta del PDF a Adjuntar</param>
        /// <returns>Resultado del envío</returns>
        public Resultado EnviarEmail(String destinos, String asunto, String mensaje, String rutaPDF = null)
        {
            // The sender address is fixed, and the body is HTML built by the callers. destinos
            // must be one address string, since it is passed straight to the MailMessage
            // constructor.
            using (MailMessage email = new MailMessage("citas@correo.example", destinos, asunto, mensaje))
            {
                email.BodyEncoding = Encoding.UTF8;
                email.IsBodyHtml = true;
                // This asks the SMTP server for a delivery status notice only on failure; the
                // notice goes back to the server side, not to this method's result.
                email.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                // Callers pass null to send without an attachment, as NegarCita ends up doing.
                if (rutaPDF != null)
                {
                    // The PDF is attached as application/octet-stream. The file name shown to the
                    // recipient is taken from the mapped path.
                    Attachment adjunto = new Attachment(Server.MapPath(rutaPDF), System.Net.Mime.MediaTypeNames.Application.Octet);

                    System.Net.Mime.ContentDisposition disposition = adjunto.ContentDisposition;
                    // The file's creation, write and access times are copied into the attachment's
                    // Content-Disposition header.
                    disposition.CreationDate = System.IO.File.GetCreationTime(Server.MapPath(rutaPDF));
                    disposition.ModificationDate = System.IO.File.GetLastWriteTime(Server.MapPath(rutaPDF));
                    disposition.ReadDate = System.IO.File.GetLastAccessTime(Server.MapPath(rutaPDF));

                    email.Attachments.Add(adjunto);
                }
                // The server, port and SSL setting come from appSettings. int.Parse and bool.Parse
                // throw on a missing or malformed value before the try below, so that error
                // propagates to the calling action's catch.
                using (SmtpClient clienteSmtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpServidor"], int.Parse(ConfigurationManager.AppSettings["SmtpPuerto"])))
                {
                    clienteSmtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    clienteSmtp.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpSsl"]);            
            
                    Resultado r = new Resultado();
                    // The credentials are read from appSettings on every call, so a changed
                    // setting takes effect on the next email.
                    clienteSmtp.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["SmtpUsuarioCitas"], ConfigurationManager.AppSettings["SmtpContrasenaCitas"]);
                    try
                    {
                        // Only a sending failure is caught here; it becomes Correcto false with
                        // the SMTP exception's message, and the callers copy that into their own
                        // Resultado.
                        clienteSmtp.Send(email);
                        r.Correcto = true;

                    }
                    catch (Exception ex)
                    {
                        r.Correcto = false;
                        r.Mensaje = ex.Message;
                    }
                    // Mono's MailMessage.Dispose leaves the attachments open: this closes the PDF, which a new date rewrites.
                    email.Attachments.Dispose();
                    return r;
                }
            }
        }

        /// <summary>
        /// Obtener los datos del Usuario
        /// </summary>
        /// <param name="id">ID del  Usuario</param>
        /// <returns>Lita de los datos del Usuario</returns>
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            // The list is empty when no user has this id; CitasExpediente treats that as not
            // logged in.
            var respuesta = db.csp_Obtener_Usuario(id).ToList();
            return respuesta;
        }

        /// <summary>
        /// Obtener los datos del Rol
        /// </summary>
        /// <param name="id">ID del  Usuario</param>
        /// <returns>Rol de seguridad del Usuario</returns>
        public Rol_seguridad ObtenerRol(int id)
        {
            // Joins Usuarios to Rol_seguridad on idRol and keeps the first role of user id. The
            // result is null when the user does not exist or has no matching role.
            var respuesta = db.Usuarios.Join(db.Rol_seguridad, u => u.idRol, rol => rol.id, (u, rol) => new { u, rol }).Where(h => h.u.id == id).Select(h=> h.rol).FirstOrDefault();
            return respuesta;
        }

        /// <summary>
        /// Asignar los Permisos
        /// </summary>
        /// <param name="permiso">Array de permisos p1,p2,...pn=> N significa el id</param>
        /// <returns>true</returns>
        public bool AsignarPermisos(string[] permiso)
        {
            // Duplicate codes only set the same flag again. The flags are never reset to false, so
            // a permission not in the token stays null in ViewBag.
            foreach (var p in permiso)
            {
                // The codes must match exactly, as in "p1". p2, p3, p21 and p64 have no case, and
                // any unknown code is ignored without error.
                switch (p)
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
            // The result is true for any input, including an empty array, so callers cannot tell
            // from it which flags were set.
            return true;
        }
    }
}
