using Reexpediciones.Models;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        public ActionResult SegundaInstancia(string token)
        {
            //Validamos que el token no sea vacio
            if (String.IsNullOrEmpty(token))
            {
                //Redireccionamos hacia sentencias
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {
                //desencriptamos la url
                string tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                //Separamos las secciones del token
                string[] tokenSplit = tokenD.Split(';');
                if (tokenSplit.Length == 0)
                {
                    //Redireccionamos hacia sentencias
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    //Obtenemos usuario
                    string[] usuario = tokenSplit[0].Split(',');
                    //Se declara la variable logeado
                    ViewBag.Logeado = true;
                    //Se declara toke en el viewbag
                    ViewBag.token = token;
                    //Obtenemos el id del usuario
                    ViewBag.idUsuario = usuario[0].Split(':')[1];
                    //Obtenemos el usuario
                    List<csp_Obtener_Usuario_Result> resultUsu = ObtenerUsuario(int.Parse(usuario[0].Split(':')[1]));
                    //Validamos que exista el usuario
                    if (resultUsu.Count == 0)
                    {
                        //Redireccionamos hacia sentencias
                        return RedirectToAction("Index", "Sentencias");
                    }
                    //Obtenemos los datos del usuario
                    ViewBag.Usuario = resultUsu[0].Nombre;
                    //Para obtener la Sala
                    ViewBag.Sala = usuario[3].Split(':')[1];
                    //Obtenemos el id de la sala
                    ViewBag.idSala = usuario[2].Split(':')[1];
                    ViewBag.Rol = ObtenerRol(int.Parse(usuario[0].Split(':')[1])).Nombre;

                    //Validamos que el usuario traiga permisos
                    if (tokenSplit.Length > 1)
                    {
                        //Asignamos el permiso de los permisos
                        string[] permisos = tokenSplit[1].Split(',');
                        AsignarPermisos(permisos);
                    }
                    return View();
                }
            }
        }

        public ActionResult ListaPrimeraInstancia(string token)
        {
            //Validamos que el token no sea vacio
            if (String.IsNullOrEmpty(token))
            {
                //Redireccionamos hacia sentencias
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {
                //desencriptamos la url
                string tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                //Separamos las secciones del token
                string[] tokenSplit = tokenD.Split(';');
                if (tokenSplit.Length == 0)
                {
                    //Redireccionamos hacia sentencias
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    //Obtenemos usuario
                    string[] usuario = tokenSplit[0].Split(',');
                    //Se declara la variable logeado
                    ViewBag.Logeado = true;
                    //Se declara toke en el viewbag
                    ViewBag.token = token;
                    //Obtenemos el id del usuario
                    ViewBag.idUsuario = usuario[0].Split(':')[1];
                    //Obtenemos el usuario
                    List<csp_Obtener_Usuario_Result> resultUsu = ObtenerUsuario(int.Parse(usuario[0].Split(':')[1]));
                    //Validamos que exista el usuario
                    if (resultUsu.Count == 0)
                    {
                        //Redireccionamos hacia sentencias
                        return RedirectToAction("Index", "Sentencias");
                    }
                    //Obtenemos los datos del usuario
                    ViewBag.Usuario = resultUsu[0].Nombre;
                    //Para obtener la Sala
                    ViewBag.Sala = usuario[3].Split(':')[1];
                    //Obtenemos el id de la sala
                    ViewBag.idSala = usuario[2].Split(':')[1];
                    ViewBag.Rol = ObtenerRol(int.Parse(usuario[0].Split(':')[1])).Nombre;

                    //Validamos que el usuario traiga permisos
                    if (tokenSplit.Length > 1)
                    {
                        //Asignamos el permiso de los permisos
                        string[] permisos = tokenSplit[1].Split(',');
                        AsignarPermisos(permisos);
                    }
                    return View();
                }
            }
        }



        public ActionResult ListaSegundaInstancia(string token)
        {
            //Validamos que el token no sea vacio
            if (String.IsNullOrEmpty(token))
            {
                //Redireccionamos hacia sentencias
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {
                //desencriptamos la url
                string tokenD = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                //Separamos las secciones del token
                string[] tokenSplit = tokenD.Split(';');
                if (tokenSplit.Length == 0)
                {
                    //Redireccionamos hacia sentencias
                    return RedirectToAction("Index", "Sentencias");
                }
                else
                {
                    //Obtenemos usuario
                    string[] usuario = tokenSplit[0].Split(',');
                    //Se declara la variable logeado
                    ViewBag.Logeado = true;
                    //Se declara toke en el viewbag
                    ViewBag.token = token;
                    //Obtenemos el id del usuario
                    ViewBag.idUsuario = usuario[0].Split(':')[1];
                    //Obtenemos el usuario
                    List<csp_Obtener_Usuario_Result> resultUsu = ObtenerUsuario(int.Parse(usuario[0].Split(':')[1]));
                    //Validamos que exista el usuario
                    if (resultUsu.Count == 0)
                    {
                        //Redireccionamos hacia sentencias
                        return RedirectToAction("Index", "Sentencias");
                    }
                    //Obtenemos los datos del usuario
                    ViewBag.Usuario = resultUsu[0].Nombre;
                    //Para obtener la Sala
                    ViewBag.Sala = usuario[3].Split(':')[1];
                    //Obtenemos el id de la sala
                    ViewBag.idSala = usuario[2].Split(':')[1];
                    ViewBag.Rol = ObtenerRol(int.Parse(usuario[0].Split(':')[1])).Nombre;

                    //Validamos que el usuario traiga permisos
                    if (tokenSplit.Length > 1)
                    {
                        //Asignamos el permiso de los permisos
                        string[] permisos = tokenSplit[1].Split(',');
                        AsignarPermisos(permisos);
                    }
                    return View();
                }
            }
        }


    }
}
