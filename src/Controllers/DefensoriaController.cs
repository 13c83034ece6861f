/*
 * Handles online consultations from the public office's pages: two actions return views, and
 * GuardarConsulta takes form fields, saves them as a new database row, then emails an HTML summary
 * to the address the user gave. Saving comes first; if it fails, a JSON Resultado carrying the
 * exception is returned and no email is built. After a successful save, the result reflects only
 * the email step, so a saved row can still come back with Correcto false.
 */
using Oware.Util;
using System;
using System.Configuration;
using System.Web.Mvc;

using Reexpediciones.Models;

using System.Text;
using System.Net;
using System.Net.Mail;

namespace Reexpediciones.Controllers
{
    public class DefensoriaController : Controller
    {
        // GET: Defensoria
        public ActionResult Index()
        {
            return View();
        }   
        // GET: Defensoria/RegistroTestamento
        public ActionResult RegistroTestamento()
        {
            return View();
        }
        /// <summary>
        /// Results go back as JSON with AllowGet, so GET requests can call this too. telefono may
        /// be left out and is then stored as null.
        /// </summary>
        public ActionResult GuardarConsulta(string nombre, string email, string descripcion, string direccion, string telefono = null)
        {
            Resultado t_resultado = new Resultado();
            CedulasProfEntities db = new CedulasProfEntities();
            tb_defensoria_enlinea toAdd = new tb_defensoria_enlinea();

            try
            {
                toAdd.descripcion = descripcion;
                toAdd.email = email;
                toAdd.municipio_estado = direccion;
                toAdd.nombre = nombre;                
                toAdd.telefono = telefono;
                // The request time is the server's local clock, not UTC.
                toAdd.fecha_solicitud = DateTime.Now;

                db.tb_defensoria_enlinea.Add(toAdd);
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                t_resultado.Correcto = false;
                t_resultado.Excepcion = ex;
                return Json(t_resultado, JsonRequestBehavior.AllowGet);
            }


            try
            {
                // Each user value is HTML-encoded because the body is sent as HTML, so typed
                // markup appears as text. telefono is not part of the message.
                string txt_Mensaje = "<html><body><center><h1><b>DEFENSORÍA DE OFICIO - VELVARA</b></h1></center><br>";
                txt_Mensaje = txt_Mensaje + "<h2>Nombre: "+  WebUtility.HtmlEncode(nombre) + ".</h2>";
                txt_Mensaje = txt_Mensaje + "<h3>Municipio y estado: <b>" + WebUtility.HtmlEncode(direccion) + "</b></h3>";
                txt_Mensaje = txt_Mensaje + "<h3>Correo electrónico: <b>" + WebUtility.HtmlEncode(email) + "</b></h3><br>";
                txt_Mensaje = txt_Mensaje + "<h3>Asunto: " + WebUtility.HtmlEncode(descripcion) + "</h3>";
                txt_Mensaje += "</body></html>";
                // The summary goes to the submitter's own email address, not to a fixed inbox.
                Resultado envio = EnviarEmail(email, "Consulta en línea", txt_Mensaje);
                t_resultado.Correcto = envio.Correcto;
                t_resultado.Mensaje = envio.Mensaje;
            }
            catch (Exception ex)
            {
                t_resultado.Correcto = false;
                t_resultado.Excepcion = ex;
                return Json(t_resultado, JsonRequestBehavior.AllowGet);
            }

            return Json(t_resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Building the message and the client happens outside the try. An empty or malformed
        /// destinos, or a non-numeric SmtpPuerto setting, therefore throws to the caller's catch.
        /// Only errors from Send become Correcto false with the exception text in Mensaje.
        /// </summary>
        public Resultado EnviarEmail(string destinos, string asunto, string mensaje)
        {            
            MailMessage email = new MailMessage("registro@correo.example", destinos, asunto, mensaje);
            email.BodyEncoding = Encoding.UTF8;
            email.IsBodyHtml = true;
            // Asks the server for a delivery notice only when delivery fails.
            email.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
            SmtpClient smtpClient = new SmtpClient(ConfigurationManager.AppSettings["SmtpServidor"], int.Parse(ConfigurationManager.AppSettings["SmtpPuerto"]));
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtpClient.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["SmtpUsuarioDefensoria"], ConfigurationManager.AppSettings["SmtpContrasenaDefensoria"]);

            Resultado t_resultado = new Resultado();

            try
            {
                smtpClient.Send(email);
                t_resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                t_resultado.Correcto = false;
                t_resultado.Mensaje = ex.Message;
            }

            return t_resultado;
        }
    }
}
