/*
 * Both pages decrypt the incoming token, read the user and sala data out of it and load them into
 * ViewBag before rendering their view. A missing token, or a user id with no matching user, sends
 * the caller to the Sentencias index instead. ConsultarExpediente and Index repeat the same token
 * parsing. ModalAgregarCatalogo only returns a partial view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;

using System.Drawing.Printing;
using System.Net.Http;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Seguridad;
using System.IO.Compression;
using System.Data.Entity;
using Classes;
using System.Security.Cryptography;
using Oware.Util;



namespace Reexpediciones.Controllers
{
#pragma warning disable IDE1006 // Estilos de nombres
    public partial class OficialiaController : Controller
#pragma warning restore IDE1006 // Estilos de nombres
    {

        #region [Vistas]

#pragma warning disable IDE1006 // Estilos de nombres
        public ActionResult ConsultarExpediente(string token, string NumExpediente = null)
#pragma warning restore IDE1006 // Estilos de nombres
        {
            // Casting 0 to object lets the ternary mix an int default with the string, so the view
            // receives either the number 0 or the given text.
            ViewBag.NumExpediente = NumExpediente == null ? (object)0 : NumExpediente;
            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            var Desencriptado = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            // The decrypted text is split on ';': the first part holds comma-separated
            // "name:value" user fields, and an optional second part holds the permission list.
            var Datos = Desencriptado.Split(';');
            if (Datos.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            var User = Datos[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            // Only the text after ':' is kept; a first part "a:5,b:x,c:3,d:Norte" gives user 5,
            // sala id 3 and sala name Norte.
            ViewBag.idUsuario = User[0].Split(':')[1];
            var lstUsuario = ObtenerUsuario(int.Parse(User[0].Split(':')[1]));
            // If the id matches no user, the caller goes back to the Sentencias index and no view
            // is rendered.
            if (lstUsuario.Count == 0)
                return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = lstUsuario[0].Nombre;
            ViewBag.Sala = User[3].Split(':')[1];
            ViewBag.idSala = User[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(User[0].Split(':')[1])).Nombre;
            ViewBag.idRol = lstUsuario[0].idRol;

            // Without a second segment the view renders with no permissions assigned.
            if (Datos.Length <= 1) return View();

            var Permisos = Datos[1].Split(',');
            AsignarPermisos(Permisos);

            return View();
        }

        /// <summary>
        /// Me lleva a agregar un catálogo
        /// </summary>
#pragma warning disable IDE1006 // Estilos de nombres
        public ActionResult ModalAgregarCatalogo()
#pragma warning restore IDE1006 // Estilos de nombres
        {
            // Returns the partial view with no model and no ViewBag data.
            return PartialView();
        }


        #endregion



        #region [Acciones]


        /// <summary>
        /// Despliega la vista con todo lo necesario
        /// </summary>
#pragma warning disable IDE1006 // Estilos de nombres
        public ActionResult Index(string token, int? idNumExp = null)
#pragma warning restore IDE1006 // Estilos de nombres
        {
            // A null idNumExp becomes 0, so the view always gets a number.
            ViewBag.idNumExp = idNumExp ?? 0;

            if (string.IsNullOrEmpty(token))
                return RedirectToAction("Index", "Sentencias");

            var Desencriptado = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var Datos = Desencriptado.Split(';');
            if (Datos.Length == 0)
                return RedirectToAction("Index", "Sentencias");

            var User = Datos[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = User[0].Split(':')[1];
            var lstUsuario = ObtenerUsuario(int.Parse(User[0].Split(':')[1]));
            if (lstUsuario.Count==0)
                return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = lstUsuario[0].Nombre;
            ViewBag.Sala = User[3].Split(':')[1];
            ViewBag.idSala = User[2].Split(':')[1];
            // Unlike ConsultarExpediente, this action does not set idRol.
            ViewBag.Rol = ObtenerRol(int.Parse(User[0].Split(':')[1])).Nombre;

            if (Datos.Length <= 1) return View();

            var Permisos = Datos[1].Split(',');
            // Permissions come from the second segment, so "p1,p2" gives two entries.
            AsignarPermisos(Permisos);

            return View();
        }


        #endregion




    }
}
