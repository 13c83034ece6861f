/*
 * Renders three views for a user named in an encrypted token taken from the request. Each action
 * decrypts the token and splits it on ';' into an identity part and an optional permissions part.
 * The identity part is split into comma-separated "key:value" pairs, which are read by position.
 * Position 0 gives the user id for the user and role lookups, position 2 the room id and position
 * 3 the room name, and all of these go into ViewBag. A missing token or an unknown user sends the
 * request to Index on Sentencias.
 */
using Reexpediciones.Models;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;


namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        public ActionResult ExpedienteResponsabilidad(string token, int? idNumExp = null)
        {
            // With no file number given, the view gets 0, so ViewBag.idNumExp is always set.
            if(idNumExp != null)
                ViewBag.idNumExp = idNumExp;
            else
                ViewBag.idNumExp = 0;
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            string viewToken = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] args = viewToken.Split(';');
            if (args.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            // Only the text after the first colon of each pair is read. For example,
            // "u:7,x:1,s:3,n:Primera;a,b" yields user 7, idSala "3", Sala "Primera" and
            // permissions a and b. Fewer than four pairs, or a pair with no colon, throws
            // IndexOutOfRangeException, and a non-numeric id makes int.Parse throw.
            string[] identificador = args[0].Split(',');
            ViewBag.Logeado = true;
            // The view gets the token still encrypted, as it came in, not the decrypted text.
            ViewBag.token = token;
            ViewBag.idUsuario = identificador[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(identificador[0].Split(':')[1]));

            // Redirecting here keeps usuario[0] below from failing when no user matches.
            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = identificador[3].Split(':')[1];
            ViewBag.idSala = identificador[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(identificador[0].Split(':')[1])).Nombre;
            // The permissions part is optional; without it AsignarPermisos is not called.
            if (args.Length > 1)
            {
                string[] permisos = args[1].Split(',');
                AsignarPermisos(permisos);
            }
            return View();
        }

        /// <summary>
        /// Same steps as ExpedienteResponsabilidad but with no file number, so a change to the
        /// token layout must be made in all three actions.
        /// </summary>
        public ActionResult RecepcionDocumentos(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            string viewToken = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] args = viewToken.Split(';');
            if (args.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            string[] identificador = args[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = identificador[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(identificador[0].Split(':')[1]));

            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = identificador[3].Split(':')[1];
            ViewBag.idSala = identificador[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(identificador[0].Split(':')[1])).Nombre;
            if (args.Length > 1)
            {
                string[] permisos = args[1].Split(',');
                AsignarPermisos(permisos);
            }
            return View();
        }

        /// <summary>
        /// Repeats the token parsing of the other two actions step for step.
        /// </summary>
        public ActionResult ReasignarExpediente(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            string viewToken = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] args = viewToken.Split(';');
            if (args.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            string[] identificador = args[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = identificador[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(identificador[0].Split(':')[1]));

            if (usuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = usuario[0].Nombre;
            ViewBag.Sala = identificador[3].Split(':')[1];
            ViewBag.idSala = identificador[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(identificador[0].Split(':')[1])).Nombre;
            if (args.Length > 1)
            {
                string[] permisos = args[1].Split(',');
                AsignarPermisos(permisos);
            }
            return View();
        }
    }
}
