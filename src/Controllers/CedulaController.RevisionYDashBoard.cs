/*
 * Three actions share one identical flow that turns an encrypted token into view data before
 * rendering their own view. Each decrypts the token with Security.DesEncriptar and takes the first
 * ';' segment as comma-separated name:value attributes, plus an optional second segment as a
 * permission list. The first attribute's user id loads the user and role names, and the third and
 * fourth attributes give idSala and Sala. Any permissions go to AsignarPermisos. A missing token
 * or an unknown user redirects to Sentencias/Index.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Security.Cryptography;
using Seguridad;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        /// <summary>
        /// Renders its view only after the token yields a known user; otherwise it redirects to
        /// Sentencias/Index.
        /// </summary>
        public ActionResult RecursoRevision(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            // The decrypted text has the form attributes;permissions, for example
            // "u:7,x:1,s:3,n:Sala A;p1,p2" gives idUsuario "7", idSala "3", Sala "Sala A" and
            // permissions p1 and p2.
            var tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var tokenSplit = tokenD.Split(';');

            if (tokenSplit.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            // Values are read by position, not by name, so the user id must come first, the Sala
            // id third and its name fourth; fewer than four attributes or a value without ':'
            // throws IndexOutOfRangeException.
            var atributos = tokenSplit[0].Split(',');

            this.ViewBag.Logeado = true;
            // The token is stored as received, still encrypted, not the decrypted text.
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = atributos[0].Split(':')[1];


            // int.Parse throws FormatException when the user id value is not a number.
            var usuarios = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = atributos[3].Split(':')[1];
            this.ViewBag.idSala = atributos[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(atributos[0].Split(':')[1])).Nombre;

            // Permissions are optional; a token with no ';' never calls AsignarPermisos.
            if (tokenSplit.Length > 1)
            {
                var permisos = tokenSplit[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }

        /// <summary>
        /// Same token handling as RecursoRevision; only the rendered view differs.
        /// </summary>
        public ActionResult DashBoard(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var tokenSplit = tokenD.Split(';');

            if (tokenSplit.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var atributos = tokenSplit[0].Split(',');

            this.ViewBag.Logeado = true;
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = atributos[0].Split(':')[1];


            var usuarios = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = atributos[3].Split(':')[1];
            this.ViewBag.idSala = atributos[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(atributos[0].Split(':')[1])).Nombre;

            if (tokenSplit.Length > 1)
            {
                var permisos = tokenSplit[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }

        /// <summary>
        /// Same token handling as RecursoRevision; only the rendered view differs.
        /// </summary>
        public ActionResult DashBoardMesa(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var tokenSplit = tokenD.Split(';');

            if (tokenSplit.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var atributos = tokenSplit[0].Split(',');

            this.ViewBag.Logeado = true;
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = atributos[0].Split(':')[1];


            var usuarios = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = atributos[3].Split(':')[1];
            this.ViewBag.idSala = atributos[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(atributos[0].Split(':')[1])).Nombre;

            if (tokenSplit.Length > 1)
            {
                var permisos = tokenSplit[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }

    }
}
