using System;
using System.Data.Entity.Core.Objects;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Security.Cryptography;
using Seguridad;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        public ActionResult RecursoRevision(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var passwordTemp = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var _request = passwordTemp.Split(';');

            if (_request.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var _listAtributosToken = _request[0].Split(',');

            this.ViewBag.Logeado = true;
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = _listAtributosToken[0].Split(':')[1];


            var usuarios = ObtenerUsuario(int.Parse(_listAtributosToken[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = _listAtributosToken[3].Split(':')[1];
            this.ViewBag.idSala = _listAtributosToken[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(_listAtributosToken[0].Split(':')[1])).Nombre;

            if (_request.Length > 1)
            {
                var _listaPermisosToken = _request[1].Split(',');
                AsignarPermisos(_listaPermisosToken);
            }

            return View();
        }

        public ActionResult DashBoard(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var passwordTemp = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var _request = passwordTemp.Split(';');

            if (_request.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var _listAtributosToken = _request[0].Split(',');

            this.ViewBag.Logeado = true;
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = _listAtributosToken[0].Split(':')[1];


            var usuarios = ObtenerUsuario(int.Parse(_listAtributosToken[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = _listAtributosToken[3].Split(':')[1];
            this.ViewBag.idSala = _listAtributosToken[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(_listAtributosToken[0].Split(':')[1])).Nombre;

            if (_request.Length > 1)
            {
                var _listaPermisosToken = _request[1].Split(',');
                AsignarPermisos(_listaPermisosToken);
            }

            return View();
        }

        public ActionResult DashBoardMesa(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var passwordTemp = Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
            var _request = passwordTemp.Split(';');

            if (_request.Length == 0)
            {
                return RedirectToAction("Index", "Sentencias");
            }

            var _listAtributosToken = _request[0].Split(',');

            this.ViewBag.Logeado = true;
            this.ViewBag.token = token;
            this.ViewBag.idUsuario = _listAtributosToken[0].Split(':')[1];


            var usuarios = ObtenerUsuario(int.Parse(_listAtributosToken[0].Split(':')[1]));

            if (usuarios.Count == 0) { return RedirectToAction("Index", "Sentencias"); }

            this.ViewBag.Usuario = usuarios[0].Nombre;
            this.ViewBag.Sala = _listAtributosToken[3].Split(':')[1];
            this.ViewBag.idSala = _listAtributosToken[2].Split(':')[1];

            //obtener el nombre del rol
            this.ViewBag.Rol = ObtenerRol(int.Parse(_listAtributosToken[0].Split(':')[1])).Nombre;

            if (_request.Length > 1)
            {
                var _listaPermisosToken = _request[1].Split(',');
                AsignarPermisos(_listaPermisosToken);
            }

            return View();
        }

    }
}
