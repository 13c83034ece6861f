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
            if(String.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            String toke = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            String[] datosPrincipales = toke.Split(';');
            if (datosPrincipales.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            String[] idUsuario = datosPrincipales[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = idUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> u = ObtenerUsuario(int.Parse(idUsuario[0].Split(':')[1]));
            if (u.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = u[0].Nombre;
            ViewBag.Sala = idUsuario[3].Split(':')[1];
            ViewBag.idSala = idUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(idUsuario[0].Split(':')[1])).Nombre;

            if (datosPrincipales.Length > 1) {
                String[] datosPersmisos = datosPrincipales[1].Split(',');
                AsignarPermisos(datosPersmisos);
            }
            return View();
        }

        public ActionResult CapturarExpediente(string token)
        {
            if(String.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            String toke = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            String[] datosPrincipales = toke.Split(';');
            if (datosPrincipales.Length == 0)
                return RedirectToAction("Index", "Sentencias");
            String[] idUsuario = datosPrincipales[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = idUsuario[0].Split(':')[1];

            List<csp_Obtener_Usuario_Result> u = ObtenerUsuario(int.Parse(idUsuario[0].Split(':')[1]));
            if (u.Count == 0)
                return RedirectToAction("Index", "Sentencias");

            ViewBag.Usuario = u[0].Nombre;
            ViewBag.Sala = idUsuario[3].Split(':')[1];
            ViewBag.idSala = idUsuario[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(idUsuario[0].Split(':')[1])).Nombre;

            if (datosPrincipales.Length > 1) {
                String[] datosPersmisos = datosPrincipales[1].Split(',');
                AsignarPermisos(datosPersmisos);
            }
            
            return View();
        }

        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id) {
            List<csp_Obtener_Usuario_Result> user  = (from u in db.csp_Obtener_Usuario(id) select u).ToList(); ;

            return user;
        }

        public Rol_seguridad ObtenerRol(int id) {
            var users = ((from u in db.Usuarios
                          join rol in db.Rol_seguridad on u.idRol equals rol.id
                          where u.id == id
                          select new {
                              u,
                              rol
                          }).Select(h => h.rol)).FirstOrDefault();
            return users;
        }

        public ActionResult ObtenerExpedienteModif(int idExpediente) {
            Resultado data = new Resultado();
            // Only the user who logged in (Sentencias/Login keeps the id in the session) reads a case's record.
            if (Session["idUsuario"] == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La sesión no es de este usuario" }, JsonRequestBehavior.AllowGet);
            db.Configuration.ProxyCreationEnabled = false;
            Expediente exp = (from e in db.Expediente where e.id == idExpediente select e).FirstOrDefault();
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
