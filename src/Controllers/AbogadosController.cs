/*
 * Three actions decrypt a token from the request and split it into user fields and an optional
 * permission list. They look up the user and role, fill ViewBag for the view, and return the view
 * named after the action. An empty token, or a user id with no matching user record, sends the
 * browser to the Sentencias index instead. AgregarAbogado and AgregarDelegado repeat Index's steps
 * line for line, so a change to the token layout must be made in all three.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Reexpediciones.Models;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Web.Mvc;


namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        // GET: Abogados
        public ActionResult Index(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            // The decrypted text holds ';'-separated segments: the first has comma-separated
            // "name:value" fields, and an optional second lists permissions.
            string TokenDes = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");

            string[] DatosToken = TokenDes.Split(';');

            if (DatosToken.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            // Fields are read by position, not by name: 0 is the user id, 2 the sala id and 3 the
            // sala name, so "a:5,b:x,c:2,d:Norte" gives idUsuario "5", idSala "2" and Sala
            // "Norte".
            string[] datosUsuario = DatosToken[0].Split(',');

            ViewBag.Logeado = true;
            // Stores the encrypted token as received, not the decrypted text.
            ViewBag.token = token;
            ViewBag.idUsuario = datosUsuario[0].Split(':')[1];
            // int.Parse throws a FormatException if the user id value is not numeric, and a field
            // without ':' throws IndexOutOfRangeException at [1].
            List<csp_Obtener_Usuario_Result> ObtenerUsuarioResult = ObtenerUsuario(int.Parse(datosUsuario[0].Split(':')[1]));

            // The displayed name comes from the database lookup, not from the token.
            if (ObtenerUsuarioResult.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = ObtenerUsuarioResult[0].Nombre;
            ViewBag.Sala = datosUsuario[3].Split(':')[1];
            ViewBag.idSala = datosUsuario[2].Split(':')[1];
            // The role is looked up from the same user id as the user record.
            ViewBag.Rol = ObtenerRol(int.Parse(datosUsuario[0].Split(':')[1])).Nombre;

            // Permissions are set only when the token has a second segment, with each
            // comma-separated entry passed to AsignarPermisos.
            if (DatosToken.Length > 1)
            {
                string[] Permisos = DatosToken[1].Split(',');
                AsignarPermisos(Permisos);
            }

            return View();
        }

        /// <summary>
        /// Same token handling as Index; only the returned view differs.
        /// </summary>
        public ActionResult AgregarAbogado(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string TokenDes = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");

            string[] DatosToken = TokenDes.Split(';');

            if (DatosToken.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            string[] datosUsuario = DatosToken[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = datosUsuario[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> ObtenerUsuarioResult = ObtenerUsuario(int.Parse(datosUsuario[0].Split(':')[1]));

            if (ObtenerUsuarioResult.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = ObtenerUsuarioResult[0].Nombre;
            ViewBag.Sala = datosUsuario[3].Split(':')[1];
            ViewBag.idSala = datosUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(datosUsuario[0].Split(':')[1])).Nombre;

            if (DatosToken.Length > 1)
            {
                string[] Permisos = DatosToken[1].Split(',');
                AsignarPermisos(Permisos);
            }

            return View();
        }
        /// <summary>
        /// Same token handling as Index; only the returned view differs.
        /// </summary>
        public ActionResult AgregarDelegado(string token)
        {
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string TokenDes = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");

            string[] DatosToken = TokenDes.Split(';');

            if (DatosToken.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            string[] datosUsuario = DatosToken[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = datosUsuario[0].Split(':')[1];
            List<csp_Obtener_Usuario_Result> ObtenerUsuarioResult = ObtenerUsuario(int.Parse(datosUsuario[0].Split(':')[1]));

            if (ObtenerUsuarioResult.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = ObtenerUsuarioResult[0].Nombre;
            ViewBag.Sala = datosUsuario[3].Split(':')[1];
            ViewBag.idSala = datosUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(datosUsuario[0].Split(':')[1])).Nombre;

            if (DatosToken.Length > 1)
            {
                string[] Permisos = DatosToken[1].Split(',');
                AsignarPermisos(Permisos);
            }

            return View();
        }
    }
}
