/*
 * Serves three pages of the oficialía area and a bare partial view. Each page action decrypts the
 * token from the request, reads the user id, sala id and sala name from it, looks up the user and
 * role, fills the ViewBag and renders its view. A missing token or an unknown user sends the
 * request back to Sentencias/Index. All three actions repeat the same parsing steps, so a change
 * to the token layout must be made in each one.
 */
using Reexpediciones.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Created with each controller instance, so every request gets its own context.
        /// </summary>
        private SentenciasEntities db = new SentenciasEntities();

        /// <summary>
        /// Renders the partial view without reading a token or filling the ViewBag.
        /// </summary>
        public ActionResult DetallesExpediente()
        {
            return PartialView();
        }


        public ActionResult Correspondencia(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            // The decrypted text holds segments separated by ';'. The first lists user fields, and
            // the second, when present, lists permissions.
            string tokenDesencriptado = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] vectorUsuario = tokenDesencriptado.Split(';');

            if (vectorUsuario.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            // Each user field has the form name:value, and values are read by position: field 0 is
            // the user id, field 2 the sala id and field 3 the sala name. For example,
            // "a:7,b:x,c:3,d:Sala 1" gives idUsuario "7", idSala "3" and Sala "Sala 1".
            string[] auxUsuario = vectorUsuario[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = auxUsuario[0].Split(':')[1];

            // The id text is parsed to int for both the user and role lookups, so a non-numeric id
            // makes int.Parse throw.
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(auxUsuario[0].Split(':')[1]));
            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = auxUsuario[3].Split(':')[1];
            ViewBag.idSala = auxUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(auxUsuario[0].Split(':')[1])).Nombre;

            // Permissions are optional; without a second segment AsignarPermisos is not called.
            if (vectorUsuario.Length > 1)
            {
                string[] permisos = vectorUsuario[1].Split(',');
                this.AsignarPermisos(permisos);
            }

            return View();
        }


        /// <summary>
        /// Token handling matches Correspondencia step for step; only the rendered view differs.
        /// </summary>
        public ActionResult Exhorto(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string tokenDesencriptado = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] vectorUsuario = tokenDesencriptado.Split(';');

            if (vectorUsuario.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            string[] auxUsuario = vectorUsuario[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = auxUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(auxUsuario[0].Split(':')[1]));
            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = auxUsuario[3].Split(':')[1];
            ViewBag.idSala = auxUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(auxUsuario[0].Split(':')[1])).Nombre;

            if (vectorUsuario.Length > 1)
            {
                string[] permisos = vectorUsuario[1].Split(',');
                this.AsignarPermisos(permisos);
            }

            return View();
        }


        /// <summary>
        /// Token handling matches Correspondencia step for step; only the rendered view differs.
        /// </summary>
        public ActionResult ListaExpediente(string token)
        {

            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string tokenDesencriptado = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] vectorUsuario = tokenDesencriptado.Split(';');

            if (vectorUsuario.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            string[] auxUsuario = vectorUsuario[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = auxUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(auxUsuario[0].Split(':')[1]));
            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = auxUsuario[3].Split(':')[1];
            ViewBag.idSala = auxUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(auxUsuario[0].Split(':')[1])).Nombre;

            if (vectorUsuario.Length > 1)
            {
                string[] permisos = vectorUsuario[1].Split(',');
                this.AsignarPermisos(permisos);
            }

            return View();
        }
    }
}
