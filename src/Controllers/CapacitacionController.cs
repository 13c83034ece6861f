/*
 * An MVC controller for training events: it serves the event pages and answers JSON calls that
 * list an event's staff and register people for it. PersonalEvento reads through
 * GetPersonalEvento, ValidarRegistro looks up existing registrations, and RealizarRegistro inserts
 * a new one. All of them share one entity context field. Each JSON reply is wrapped in a Resultado
 * carrying Correcto, Objeto and, on failure, Excepcion.
 */
using Oware.Util;
using Reexpediciones.Models.Capacitacion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public class CapacitacionController : Controller
    {
        /// <summary>
        /// A single context per controller instance, used by every action and by GetPersonalEvento.
        /// </summary>
        CapacitacionEntities db = new CapacitacionEntities();
        // GET: Capacitacion
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult RegistroJusticiaAbierta()
        {
            return View();
        }

        public ActionResult RegistroTestamento()
        {
            return View();
        }

        public ActionResult ListaJusticaAbierta()
        {
            return View();
        }

        public ActionResult ListaTestamento()
        {
            return View();
        }

        public ActionResult CalendarioPleno()
        {
            return View();
        }

        public ActionResult PersonalEvento(int idEvento)
        {
            var respuesta = new Resultado();
            List<vw_PersonalEvento> personal = GetPersonalEvento(idEvento);
            respuesta.Correcto = true;
            respuesta.Objeto = personal;

            return Json(respuesta, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ValidarRegistro(RegistroEvento Participante)
        {
            var respuesta = new Resultado();
            // A match needs both NoPersonal and idEvento. If there are two such rows, Correcto is
            // false and both rows are returned in Objeto.
            List<RegistroEvento> participantes = db.RegistroEvento.Where(r => r.NoPersonal == Participante.NoPersonal && r.idEvento == Participante.idEvento).ToList();

            if (participantes.Count == 0)
            {
                respuesta.Correcto = true;
            }
            else
            {
                respuesta.Correcto = false;
                respuesta.Objeto = participantes;
            }

            return Json(respuesta, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RealizarRegistro(RegistroEvento Participante)
        {
            var respuesta = new Resultado();
            RegistroEvento registro = new RegistroEvento();

            try
            {
                // Only these fields are copied from the posted model, so any other posted values
                // are ignored.
                registro.Correo = Participante.Correo;
                // The timestamp comes from the server clock, not from the request.
                registro.FechaRegistro = DateTime.Now;
                registro.IdArea = Participante.IdArea;
                registro.idEvento = Participante.idEvento;
                registro.Nombre = Participante.Nombre;
                registro.NoPersonal = Participante.NoPersonal;
                db.RegistroEvento.Add(registro);
                db.SaveChanges();
                respuesta.Correcto = true;
            } catch (Exception ex)
            {
                // A failed insert or save still returns JSON, with Correcto false and the
                // exception attached, rather than an error status.
                respuesta.Correcto = false;
                respuesta.Excepcion = ex;
            }
            return Json(respuesta, JsonRequestBehavior.AllowGet);
        }

        public List<vw_PersonalEvento> GetPersonalEvento(int idEvento)
        {
            // ToList runs the query at once. If no rows match, this is an empty list, and
            // PersonalEvento still reports Correcto true.
            List<vw_PersonalEvento> personal = db.vw_PersonalEvento.Where(v => v.IdEvento == idEvento).ToList();

            return personal;
        }
    }
}
