/*
 * Renders the actuaria page from an encrypted token: it decrypts it, reads the user and sala from
 * it, and fills the ViewBag through an OficialiaController sharing this ViewData, redirecting to
 * Sentencias when the token is empty or the user is unknown.
 */
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public class ActuariaController : Controller
    {
        // GET: Actuaria, where Login sends the actuarios (role 12)
        public ActionResult Index(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            string[] paramUrls = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>").Split(';');
            // The first ';' segment is comma-separated name:value pairs read by position: pair 0
            // gives the user id, pair 2 the sala id and pair 3 the sala name.
            var param = paramUrls[0].Split(',');

            // The user, role and permission helpers are OficialiaController's, writing into this ViewBag.
            var oficialia = new OficialiaController { ViewData = ViewData };

            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = param[0].Split(':')[1];

            var listaUsuario = oficialia.ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
            if (listaUsuario.Count == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }
            ViewBag.Usuario = listaUsuario[0].Nombre;
            ViewBag.Sala = param[3].Split(':')[1];
            ViewBag.idSala = param[2].Split(':')[1];
            ViewBag.Rol = oficialia.ObtenerRol(int.Parse(param[0].Split(':')[1])).Nombre;

            if (paramUrls.Length > 1)
            {
                oficialia.AsignarPermisos(paramUrls[1].Split(','));
            }

            return View();
        }
    }
}
