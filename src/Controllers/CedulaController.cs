/*
 * Serves the Cedula pages. Most actions only render a view or partial view, while Perfil,
 * PrimeraInstancia and Expedientedigital first decrypt a token and load user and sala data from it
 * into ViewBag. The three token actions parse the same way: decrypt, split on ';', split the first
 * segment on ',', then take the text after ':' in each attribute. They look up the user by the
 * parsed id and pass an optional second segment to AsignarPermisos. An empty token or an empty
 * user lookup redirects to the Sentencias index.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        // GET: Cedula
        public ActionResult Index()
        {
            return View();
        }

        // GET: Cedula/CheckCedula
        public ActionResult CheckCedula()
        {
            return View();
        }

        // GET: Cedula/ListaCedula
        public ActionResult ListaCedula()
        {
            return View();
        }

        // GET: Cedula/ModalDocumentos
        public ActionResult ModalDocumentos()
        {
            // PartialView renders without the layout page, so only this fragment's markup is
            // returned.
            return PartialView();
        }

        // GET: Cedula/ModalEstatus
        public ActionResult ModalEstatus()
        {
            return PartialView();
        }

        // GET: Cedula/ModalPrivacidad
        public ActionResult ModalPrivacidad()
        {
            return PartialView();
        }

        // GET: Cedula/Defensoria
        public ActionResult Defensoria()
        {
            return View();
        }

        // GET: Cedula/DefensoriaJuridica
        public ActionResult DefensoriaJuridica()
        {
            return View();
        }

        // GET: Cedula/Perfil
        public ActionResult Perfil(string token)
        {
            // An empty token redirects before any decryption is attempted.
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var tokencito = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var pares = tokencito.Split(';');

            if (pares.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            // Attributes are read by position, with the value after the first ':'. For example,
            // "id:7,a:x,sala:3,nom:Civil;p1,p2" gives idUsuario "7", idSala "3", Sala "Civil" and
            // permissions p1 and p2.
            var atributos = pares[0].Split(',');

            ViewBag.Logeado = true;
            // The view gets the token still encrypted, not the decrypted text.
            ViewBag.token = token;
            ViewBag.idUsuario = atributos[0].Split(':')[1];

            // The same id string is parsed to an int for the lookup. Only the first returned row's
            // Nombre is used.
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = usuario[0].Nombre;

            ViewBag.Sala = atributos[3].Split(':')[1];


            ViewBag.idSala = atributos[2].Split(':')[1];
            // The role is looked up by user id, not taken from the token.
            ViewBag.Rol = ObtenerRol(int.Parse(atributos[0].Split(':')[1])).Nombre;

            // The permissions segment is optional. A token without ';' skips AsignarPermisos.
            if (pares.Length > 1)
            {
                var permisos = pares[1].Split(',');
                AsignarPermisos(permisos);
            }


            return View();
        }

        // GET: Cedula/PrimeraInstancia
        public ActionResult PrimeraInstancia(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var tokencito = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var pares = tokencito.Split(';');


            if (pares.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var atributos = pares[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = atributos[0].Split(':')[1];

            // The user lookup and redirect work the same as in Perfil.
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = usuario[0].Nombre;

            ViewBag.Sala = atributos[3].Split(':')[1];


            // This action sets the same ViewBag values as Perfil, except that it never sets Rol.
            ViewBag.idSala = atributos[2].Split(':')[1];

            if (pares.Length > 1)
            {
                var permisos = pares[1].Split(',');
                AsignarPermisos(permisos);
            }


            return View();
        }

        // GET: Cedula/Expedientedigital
        public ActionResult Expedientedigital(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var tokencito = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var pares = tokencito.Split(';');


            if (pares.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var atributos = pares[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = atributos[0].Split(':')[1];

            // The user lookup and redirect work the same as in Perfil.
            List<csp_Obtener_Usuario_Result> usuario = ObtenerUsuario(int.Parse(atributos[0].Split(':')[1]));

            if (usuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            ViewBag.Usuario = usuario[0].Nombre;

            ViewBag.Sala = atributos[3].Split(':')[1];


            ViewBag.idSala = atributos[2].Split(':')[1];
            // As in Perfil, the role comes from the user id in the first attribute.
            ViewBag.Rol = ObtenerRol(int.Parse(atributos[0].Split(':')[1])).Nombre;

            if (pares.Length > 1)
            {
                // Each comma-separated entry after ';' is passed on as one permission.
                var permisos = pares[1].Split(',');
                AsignarPermisos(permisos);
            }


            return View();
        }

    }
}
