/*
 * Turns an encrypted query-string token into view data for the screens of the Sentencias area.
 * Each action decrypts the token, splits it into a field segment and an optional permissions
 * segment, puts the user id, user name, role name, sala and sala id into ViewBag, and hands the
 * permissions to AsignarPermisos before rendering. An empty token, or a user id with no matching
 * user, sends the browser back to Sentencias/Index. The two indicator actions reuse
 * AsignacionCuaderno's steps.
 */
using iTextSharp.text.pdf;
using Reexpediciones.Models;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using DocumentFormat.OpenXml.Wordprocessing;
using Spire.Doc;
using System.Dynamic;
using System.Data.Entity;
using DocumentFormat.OpenXml.InkML;

namespace Reexpediciones.Controllers
{
    public partial class SentenciasController : Controller
    {


        #region Vistas


        /// <summary>
        /// The encrypted token is stored unchanged in ViewBag.token. Only its decrypted copy is
        /// parsed.
        /// </summary>
        public ActionResult AsignacionCuaderno(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            // The decrypted text is split at ';'. The first part holds comma-separated name:value
            // fields, and the optional second part holds permission names. For 'u:5,x:y,s:3,n:Sala
            // A;p1,p2', the user id is 5, idSala is 3, Sala is 'Sala A', and AsignarPermisos
            // receives p1 and p2.
            string cadenaSegura = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            //Obtenemos los datos de la URL
            var param = paramUrls[0].Split(',');
            
            ViewBag.Logeado = true;
            ViewBag.token = token;
            // Fields are read by position, not by name: index 0 is the user id, 2 the sala id and
            // 3 the sala name. Index 1 is not read here. Each value is the text after the first
            // ':' and before any second one.
            ViewBag.idUsuario = param[0].Split(':')[1]; //id Usuario


            // The user id text is parsed here and again for ObtenerRol. Text that is not an
            // integer makes int.Parse throw instead of redirecting.
            var listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;

            // AsignarPermisos runs only when the decrypted token has a second segment after ';'.
            if (paramUrls.Length > 1)
            {
                var permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }


        // The landings of Login's roles 7 and 10: the same token screen as AsignacionCuaderno; View()
        // there renders the view of the action being run.
        public ActionResult IndicadorJurisdiccional(string token)
        {
            return AsignacionCuaderno(token);
        }

        public ActionResult IndicadorOficialia(string token)
        {
            return AsignacionCuaderno(token);
        }


        /// <summary>
        /// Follows the same token steps as AsignacionCuaderno and adds idTipo. idTipo is 0 when the
        /// request omits it and is passed to the view unchanged.
        /// </summary>
        public ActionResult Lista_SentenciasInterlocutorias(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            string cadenaSegura = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }


            //Obtenemos los datos de la URL
            var param = paramUrls[0].Split(',');

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = param[0].Split(':')[1]; //id Usuario

            var listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;

            if (paramUrls.Length > 1)
            {
                var permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }

        /// <summary>
        /// Follows the same steps as Lista_SentenciasInterlocutorias, including idTipo. Only the
        /// view that View() picks from this action's name differs.
        /// </summary>
        public ActionResult Lista_SentenciasInterlocutoriasRes(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            string cadenaSegura = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] paramUrls = cadenaSegura.Split(';');
            if (paramUrls.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            //Obtenemos los datos de la URL
            var param = paramUrls[0].Split(',');          

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = param[0].Split(':')[1]; //id Usuario

            var listaUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;

            if (paramUrls.Length > 1)
            {
                var permisos = paramUrls[1].Split(',');
                AsignarPermisos(permisos);
            }

            return View();
        }







        #endregion
    }
}
