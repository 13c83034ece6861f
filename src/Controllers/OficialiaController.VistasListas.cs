/*
 * Three MVC actions decrypt a token from the request, read the user's id, sala id and sala name
 * from it, and look up the user's name and role. The results go into ViewBag, and the action then
 * renders the view of the same name. All three parse the token the same way: the decrypted text is
 * split on ';', and its first segment is split into comma-separated "key:value" fields. The
 * original encrypted token is stored in ViewBag as it arrived. ListaExpedientes also passes an
 * idTipo value to its view.
 */
using Reexpediciones.Models;
using Seguridad;
using System;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        
        /// <summary>
        /// Redirects to Sentencias/Index when the token is missing or its user id matches no user;
        /// otherwise renders its view with the filled ViewBag.
        /// </summary>
        public ActionResult ListaReasignarExpediente(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            // The decrypted text splits on ';' into a user segment and an optional permissions
            // segment.
            string tokenDesencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var explode = tokenDesencriptado.Split(';');
            if (explode.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            // Fields are read by position, and only the text after the first colon is used. For
            // example, "id:5,x:a,sala:2,nombre:Sala B" gives idUsuario "5", idSala "2" and Sala
            // "Sala B". Fewer than four fields, or a field with no colon, throws
            // IndexOutOfRangeException. A non-numeric id throws FormatException.
            var usuarioExplode = explode[0].Split(',');            
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = usuarioExplode[0].Split(':')[1];
            var usuarioS = ObtenerUsuario(int.Parse(usuarioExplode[0].Split(':')[1]));
            // An empty user list ends the request before Nombre is read.
            if (usuarioS.Count == 0)
                return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = usuarioS[0].Nombre;
            ViewBag.Sala = usuarioExplode[3].Split(':')[1];
            ViewBag.idSala = usuarioExplode[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(usuarioExplode[0].Split(':')[1])).Nombre;
            // Permissions are passed on only when a second segment exists, so "...;p1,p2" sends
            // ["p1","p2"] to AsignarPermisos.
            if (explode.Length > 1)
            {
                var permisosToken = explode[1].Split(',');
                AsignarPermisos(permisosToken);
            }
            return View();
        }

        /// <summary>
        /// Uses the same token handling and redirects as ListaReasignarExpediente.
        /// </summary>
        public ActionResult CertificadosFIREL(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            string tokenDesencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var explode = tokenDesencriptado.Split(';');
            if (explode.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            var usuarioExplode = explode[0].Split(',');
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = usuarioExplode[0].Split(':')[1];
            var usuarioS = ObtenerUsuario(int.Parse(usuarioExplode[0].Split(':')[1]));
            if (usuarioS.Count == 0)
                return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = usuarioS[0].Nombre;
            ViewBag.Sala = usuarioExplode[3].Split(':')[1];
            ViewBag.idSala = usuarioExplode[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(usuarioExplode[0].Split(':')[1])).Nombre;
            if (explode.Length > 1)
            {
                var permisosToken = explode[1].Split(',');
                AsignarPermisos(permisosToken);
            }
            return View();
        }

        /// <summary>
        /// Uses the same token handling. idTipo is 1 when the request omits it and is passed to the
        /// view unchanged.
        /// </summary>
        public ActionResult ListaExpedientes(string token, int idTipo = 1)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");
            string tokenDesencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var explode = tokenDesencriptado.Split(';');
            if (explode.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            var usuarioExplode = explode[0].Split(',');            
            ViewBag.Logeado = true;
            ViewBag.idTipo = idTipo;
            ViewBag.token = token;
            ViewBag.idUsuario = usuarioExplode[0].Split(':')[1];
            var usuarioS = ObtenerUsuario(int.Parse(usuarioExplode[0].Split(':')[1]));
            if (usuarioS.Count == 0)
                return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = usuarioS[0].Nombre;
            ViewBag.Sala = usuarioExplode[3].Split(':')[1];
            ViewBag.idSala = usuarioExplode[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(usuarioExplode[0].Split(':')[1])).Nombre;
            if (explode.Length > 1)
            {
                var permisosToken = explode[1].Split(',');
                AsignarPermisos(permisosToken);
            }
            return View();
        }
    }
}
