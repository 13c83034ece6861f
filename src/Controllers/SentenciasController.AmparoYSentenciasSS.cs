using Reexpediciones.Models;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class SentenciasController : Controller
    {
        public ActionResult Lista_AmparoIndirecto(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string text = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] array = text.Split(new char[]
            {
                ';'
            });
            if (array.Length == 0) return RedirectToAction("Index", "Sentencias");
            string[] array2 = array[0].Split(new char[]
            {
                ','
            });
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = array2[0].Split(new char[]
            {
                ':'
            })[1];
            List<csp_Obtener_Usuario_Result> List = ObtenerUsuario(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1]));
            if (List.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = List[0].Nombre;
            ViewBag.Sala = array2[3].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.idSala = array2[2].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.Rol = ObtenerRol(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1])).Nombre;
            if (array.Length > 1)
            {
                string[] data = array[1].Split(new char[]
                {
                    ','
                });
                AsignarPermisos(data);
            }
            return View();
        }

        // GET: Sentencias
        public ActionResult Lista_AmparoIndirectoRes(string token, int idTipo = 0)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string text = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] array = text.Split(new char[]
            {
                ';'
            });
            if (array.Length == 0) return RedirectToAction("Index", "Sentencias");
            string[] array2 = array[0].Split(new char[]
            {
                ','
            });
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.IdTipo = idTipo;
            ViewBag.idUsuario = array2[0].Split(new char[]
            {
                ':'
            })[1];
            List<csp_Obtener_Usuario_Result> List = ObtenerUsuario(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1]));
            if (List.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = List[0].Nombre;
            ViewBag.Sala = array2[3].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.idSala = array2[2].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.Rol = ObtenerRol(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1])).Nombre;
            if (array.Length > 1)
            {
                string[] data = array[1].Split(new char[]
                {
                    ','
                });
                AsignarPermisos(data);
            }
            return View();
        }

        public ActionResult SentenciasSS(string token)
        {
            if (string.IsNullOrEmpty(token)) return RedirectToAction("Index", "Sentencias");
            string text = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            string[] array = text.Split(new char[]
            {
                ';'
            });
            if (array.Length == 0) return RedirectToAction("Index", "Sentencias");
            string[] array2 = array[0].Split(new char[]
            {
                ','
            });
            ViewBag.Logeado = true;
            ViewBag.token = token;
            ViewBag.idUsuario = array2[0].Split(new char[]
            {
                ':'
            })[1];
            List<csp_Obtener_Usuario_Result> List = ObtenerUsuario(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1]));
            if (List.Count == 0) return RedirectToAction("Index", "Sentencias");
            ViewBag.Usuario = List[0].Nombre;
            ViewBag.Sala = array2[3].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.idSala = array2[2].Split(new char[]
            {
                ':'
            })[1];
            ViewBag.Rol = ObtenerRol(int.Parse(array2[0].Split(new char[]
            {
                ':'
            })[1])).Nombre;
            if (array.Length > 1)
            {
                string[] data = array[1].Split(new char[]
                {
                    ','
                });
                AsignarPermisos(data);
            }
                        
            return View();
        }
    }
}
