/*
 * Serves the lawyer screens and their JSON lookups. The three view actions decrypt the token from
 * the query string and read the user id, room id and room name from its first segment. They then
 * check that the user exists, load the user's name and role into ViewBag, and pass any permission
 * list from the second segment to AsignarPermisos. ListaExpedientesAbogado checks the session
 * before listing a lawyer's case files. BuscarRegistroCedula turns a prefixed registry number into
 * a lawyer record. Every JSON action answers with a Resultado whose Correcto flag says whether
 * Objeto holds data or Mensaje holds the reason.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Oware.Util;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        public ActionResult AgregarActor(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            string destoken = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            // The decrypted text holds semicolon-separated segments: the user fields come first
            // and the permission list second.
            string[] arrToken = destoken.Split(';');

            if (arrToken.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            // The fields are name:value pairs read by position: 0 is the user id, 2 the room id
            // and 3 the room name. A token with fewer than four fields, or with a field lacking a
            // colon, throws instead of redirecting.
            string[] infUsuario = arrToken[0].Split(',');

            ViewBag.Logeado = true;
            // The view receives the still-encrypted token, not the decrypted text.
            ViewBag.token = token;
            ViewBag.idUsuario = infUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> regUsuario = ObtenerUsuario(int.Parse(infUsuario[0].Split(':')[1]));

            // An id with no matching user sends the visitor back to the Sentencias index instead
            // of showing the page.
            if (regUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = regUsuario[0].Nombre;
            ViewBag.Sala = infUsuario[3].Split(':')[1];
            ViewBag.idSala = infUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(infUsuario[0].Split(':')[1])).Nombre;

            // Permissions are optional. A token with only the user segment renders the view
            // without AsignarPermisos being called.
            if (arrToken.Length > 1)
            {
                string[] permisos = arrToken[1].Split(',');

                AsignarPermisos(permisos);
            }

            return View();
        }

        /// <summary>
        /// Uses the same token handling as AgregarActor; only the rendered view differs.
        /// </summary>
        public ActionResult EditarAbogado(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            string destoken = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] arrToken = destoken.Split(';');

            if (arrToken.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            string[] infUsuario = arrToken[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = infUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> regUsuario = ObtenerUsuario(int.Parse(infUsuario[0].Split(':')[1]));

            if (regUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = regUsuario[0].Nombre;
            ViewBag.Sala = infUsuario[3].Split(':')[1];
            ViewBag.idSala = infUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(infUsuario[0].Split(':')[1])).Nombre;

            if (arrToken.Length > 1)
            {
                string[] permisos = arrToken[1].Split(',');

                AsignarPermisos(permisos);
            }

            return View();
        }

        /// <summary>
        /// Runs the same checks as the two actions above and renders the case-file list view.
        /// </summary>
        public ActionResult ListaExpedientes(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            string destoken = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] arrToken = destoken.Split(';');

            if (arrToken.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            string[] infUsuario = arrToken[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = infUsuario[0].Split(':')[1];

            var regUsuario = ObtenerUsuario(int.Parse(infUsuario[0].Split(':')[1]));

            if (regUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = regUsuario[0].Nombre;
            ViewBag.Sala = infUsuario[3].Split(':')[1];
            ViewBag.idSala = infUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(infUsuario[0].Split(':')[1])).Nombre;

            if (arrToken.Length > 1)
            {
                string[] permisos = arrToken[1].Split(',');

                AsignarPermisos(permisos);
            }

            return View();
        }

        public ActionResult ListaExpedientesAbogado(int? id = null)
        {
            Resultado resultado = new Resultado();
            Abogado abogado;
            try
            {
                // The lawyer himself, in the session his login opened (Sentencias/Login), or a user with this screen's permission (65).
                if (Convert.ToInt64(Session["idUsuario"]) != id && !(Session["Permisos"] is List<sp_Login_velvara_Result> permisos && permisos.Any(p => p.idPermiso == 65)))
                    throw new UnauthorizedAccessException("Sin permiso para ver los expedientes del abogado");
                // The id is a user id, not the lawyer's own key. The lawyer row found here
                // supplies abogado.id for the stored procedure. A null id never equals the session
                // id, so it passes only with permission 65.
                abogado = db.Abogado.Where(a => a.idUsuario == id).FirstOrDefault();

                if (abogado == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "No existe el abogado";

                    return Json(resultado, JsonRequestBehavior.AllowGet);
                }

                resultado.Objeto = db.csp_ListaExpedientesAbogados(abogado.id).ToList();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                // Any failure, including the permission check above, comes back as JSON carrying
                // the exception and its message rather than as an HTTP error.
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                resultado.Mensaje = ex.Message;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult BuscarRegistroCedula(string numRegistro)
        {
            Resultado resultado = new Resultado();
            int registro = 0;

            // For example, "VELVARA-42" strips to "42" and yields registro 42. A bare "42" parses
            // but fails the prefix check, and "VELVARA-x" fails the parse.
            if (string.IsNullOrEmpty(numRegistro) || !int.TryParse(numRegistro.Replace("VELVARA-", ""), out registro) || !numRegistro.Contains("VELVARA-"))
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El formato del número de registro es incorrecto";

                return Json(resultado, JsonRequestBehavior.AllowGet);
            }

            // The number after the prefix is matched against the row id in the cédula database,
            // not against the professional licence number itself.
            tb_Cedula_Profesional cedula = dbCedulas.tb_Cedula_Profesional.Where(c => c.id == registro).FirstOrDefault();

            if (cedula == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El registro no existe";

                return Json(resultado, JsonRequestBehavior.AllowGet);
            }

            // A matching lawyer in the main database is optional. If one exists, it only adds the
            // Usuario field to the record built from the cédula row.
            var abogado = db.Abogado.Where(a => a.CedulaProfesional == cedula.CedulaProfesional).FirstOrDefault();

            csp_ListaAbogados_Result registroAbogado = ParseAbogado(cedula);

            if (abogado != null)
            {
                registroAbogado.Usuario = abogado.Usuario;
            }

            resultado.Objeto = registroAbogado;
            resultado.Correcto = true;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
    }
}
