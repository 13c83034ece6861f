/*
 * Three actions share one entry sequence. Each one decrypts the token and reads the user and room
 * from the token's first ';' part. It then looks up the user's name and role, passes any second
 * ';' part to AsignarPermisos and renders its own view. An empty token or a user the lookup does
 * not find sends the caller back to Sentencias/Index instead. Lista_AmparoIndirecto and
 * Lista_AmparoIndirectoRes also pass idTipo to the view.
 */
using Reexpediciones.Models;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class SentenciasController : Controller
    {
        public ActionResult Lista_AmparoIndirecto(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string cadenaSegura = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0) return RedirectToAction("Index", "Sentencias");
            // The first part holds comma-separated "name:value" pairs read by position: pair 0 is
            // the user id, pair 2 the room id and pair 3 the room name, so at least four pairs are
            // expected. For "u:7,x:1,s:3,n:Primera" the view gets idUsuario "7", idSala "3" and
            // Sala "Primera".
            string[] param = paramUrls[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = param[0].Split(':')[1];
            // The user id value must parse as an int, otherwise int.Parse throws; the same parse
            // is repeated to fetch the role for ViewBag.Rol.
            List<csp_Obtener_Usuario_Result> listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            // When the lookup returns rows, only the first one supplies the displayed user name.
            if (listaUsuario.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;
            if (paramUrls.Length > 1)
            {
                // Permissions are the comma-separated entries of the second ';' part; when the
                // token has no second part, AsignarPermisos is not called.
                string[] permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }
            return View();
        }

        // GET: Sentencias
        public ActionResult Lista_AmparoIndirectoRes(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string cadenaSegura = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0) return RedirectToAction("Index", "Sentencias");
            string[] param = paramUrls[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            // idTipo defaults to 0 when the request omits it, and the view receives that value
            // either way.
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = param[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;
            if (paramUrls.Length > 1)
            {
                string[] permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }
            return View();
        }

        /// <summary>
        /// Unlike the two list actions, this action takes no idTipo parameter and sets no IdTipo in
        /// the ViewBag.
        /// </summary>
        public ActionResult SentenciasSS(string token)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string cadenaSegura = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0) return RedirectToAction("Index", "Sentencias");
            string[] param = paramUrls[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = param[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;
            if (paramUrls.Length > 1)
            {
                string[] permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }
                        
            return View();
        }
    }
}
