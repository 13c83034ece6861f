/*
 * Decrypts the request token, takes the user id, room id and room name from its first
 * ';'-separated segment, and redirects to the index when the user is not found. Otherwise it fills
 * the ViewBag with user, room and role data, and passes any second segment to AsignarPermisos as
 * comma-separated permissions.
 */
using Reexpediciones.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class SentenciasController : Controller
    {
        #region TIPO RESOLUCION SINTESIS Y SENTENCIA
        #region CRUD
        public ActionResult AsignarResolucion_SentenciaSS(string token)
        {
            if (String.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {
                // The decrypted text is split into ';' segments, and the first segment holds
                // comma-separated key:value pairs.
                var Contenido = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                var Datos = Contenido.Split(';');
                if (Datos.Length == 0)
                {
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    var param = Datos[0].Split(',');
                    ViewBag.Logeado = true;
                    ViewBag.token = token;
                    // Only the text after the first ':' is kept, so the pair "a:5" yields "5"; a
                    // pair with no ':' throws here.
                    ViewBag.idUsuario = param[0].Split(':')[1];
                    // int.Parse throws on a non-numeric id rather than redirecting.
                    List<csp_Obtener_Usuario_Result> LstUsuario = ObtenerUsuario(int.Parse(param[0].Split(':')[1]));
                    if (LstUsuario.Count == 0)
                    {
                        return RedirectToAction("Index", "Sentencias");
                    }
                    else
                    {
                        ViewBag.Usuario = LstUsuario[0].Nombre;
                        ViewBag.Sala = param[3].Split(':')[1];
                        ViewBag.idSala = param[2].Split(':')[1];
                        ViewBag.Rol = ObtenerRol(Int32.Parse(param[0].Split(':')[1])).Nombre;
                        // The permission segment is optional, so without it no permissions are
                        // assigned.
                        if (Datos.Length > 1)
                        {
                            String[] Permisos = Datos[1].Split(',');
                            AsignarPermisos(Permisos);
                        }
                        return View();
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
