/*
 * Two page actions open capture views from an encrypted token. Each decrypts it and splits it on
 * ';'. The first part holds comma-separated key:value user fields, and the optional second part
 * holds permissions. Each action checks the user in the database, fills ViewBag with the user's
 * name, room and role, passes the permissions to AsignarPermisos and renders the view. A missing
 * token or an unknown user id redirects to Sentencias/Index. A JSON action returns a single
 * Expediente to a session holding a user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Oware.Util;
using System.Data.Entity.Validation;
using Seguridad;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        public ActionResult CapturarExpedienteOficalia(string token) {
            if(string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string tokenDesencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] datosPrincipales = tokenDesencriptado.Split(';');
            if (datosPrincipales.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            // From the first part's fields, index 0 holds the user id, index 2 the room id and
            // index 3 the room name. Each value is the text after the first colon, so a field like
            // "x:7" yields "7".
            string[] datosUsuario = datosPrincipales[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = datosUsuario[0].Split(':')[1];

            // The user id from the token is parsed to int and looked up. A token whose id matches
            // no user gets the redirect instead of the view.
            List<csp_Obtener_Usuario_Result> u = ObtenerUsuario(int.Parse(datosUsuario[0].Split(':')[1]));
            if (u.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = u[0].Nombre;
            ViewBag.Sala = datosUsuario[3].Split(':')[1];
            ViewBag.idSala = datosUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(datosUsuario[0].Split(':')[1])).Nombre;

            // Permissions are applied only when the token has a second ';' segment. Otherwise
            // ViewBag gets no permission entries from here.
            if (datosPrincipales.Length > 1) {
                string[] datosPermisos = datosPrincipales[1].Split(',');
                AsignarPermisos(datosPermisos);
            }
            return View();
        }

        /// <summary>
        /// Follows the same token, user, room, role and permission steps as
        /// CapturarExpedienteOficalia, differing only in the view it renders.
        /// </summary>
        public ActionResult CapturarExpediente(string token)
        {
            if(string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            string tokenDesencriptado = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] datosPrincipales = tokenDesencriptado.Split(';');
            if (datosPrincipales.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            string[] datosUsuario = datosPrincipales[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = datosUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> u = ObtenerUsuario(int.Parse(datosUsuario[0].Split(':')[1]));
            if (u.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = u[0].Nombre;
            ViewBag.Sala = datosUsuario[3].Split(':')[1];
            ViewBag.idSala = datosUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(datosUsuario[0].Split(':')[1])).Nombre;

            if (datosPrincipales.Length > 1) {
                string[] datosPermisos = datosPrincipales[1].Split(',');
                AsignarPermisos(datosPermisos);
            }
            
            return View();
        }

        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id) {
            // Materializes the stored-procedure result into a list, so callers can test Count and
            // index the first row.
            List<csp_Obtener_Usuario_Result> user  = (from u in db.csp_Obtener_Usuario(id) select u).ToList(); ;

            return user;
        }

        public Rol_seguridad ObtenerRol(int id) {
            // Joins the user to its security role through idRol. FirstOrDefault yields null when
            // the id matches no user or role.
            var rolUsuario = ((from u in db.Usuarios
                          join rol in db.Rol_seguridad on u.idRol equals rol.id
                          where u.id == id
                          select new {
                              u,
                              rol
                          }).Select(h => h.rol)).FirstOrDefault();
            return rolUsuario;
        }

        public ActionResult ObtenerExpedienteModif(int idExpediente) {
            // Resultado carries Correcto, Mensaje and, on success, the record in Objeto.
            Resultado data = new Resultado();
            // Only the user who logged in (Sentencias/Login keeps the id in the session) reads a case's record.
            if (Session["idUsuario"] == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La sesión no es de este usuario" }, JsonRequestBehavior.AllowGet);
            // Turning off proxy creation makes the query return a plain Expediente rather than a
            // lazy-loading proxy, which is what gets serialized to JSON.
            db.Configuration.ProxyCreationEnabled = false;
            Expediente exp = (from e in db.Expediente where e.id == idExpediente select e).FirstOrDefault();
            // An unknown id still returns HTTP JSON, with Correcto false and a message rather than
            // an error status.
            if(exp == null) {
                data.Correcto = false;
                data.Mensaje = "El expediente no existe";
            } else {
                data.Objeto = exp;
                data.Correcto = true;
            }
            return Json(data, JsonRequestBehavior.AllowGet);
        }
    }
}
