/*
 * Backs a page and its JSON calls for looking up articles in stock and for filing and reading
 * requests for them. Index decrypts a token into the user, room, role and permission flags that
 * the view reads from ViewBag. The JSON actions each wrap their outcome in a Resultado, setting
 * Correcto and Objeto on success or Correcto, Excepcion and Mensaje on failure, so the client
 * always gets the same shape. Stock and requests come from the db context, while user names and
 * roles come from dbSent, and the two are linked only by the user's name.
 */
using Oware.Util;
using Reexpediciones.Models;
using Reexpediciones.Models.Almacen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public class AlmacenController : Controller
    {
        /// <summary>
        /// Context for stock, requests and request details; it is created with the controller and
        /// shared by all of its actions.
        /// </summary>
        AlmacenEntities db = new AlmacenEntities();
        /// <summary>
        /// Second context, used for the Usuarios and Rol_seguridad tables and the
        /// csp_Obtener_Usuario procedure.
        /// </summary>
        SentenciasEntities dbSent = new SentenciasEntities();
        // GET: Almacen
        public ActionResult Index(string token)
        {
            // A missing token sends the caller back to the Sentencias index instead of rendering
            // this page.
            if (string.IsNullOrEmpty(token))
            {
                return RedirectToAction("Index", "Sentencias");
            }
            else
            {
                #region Trata el token.
                // The decrypted text holds semicolon-separated sections: the first describes the
                // logged-in user and the optional second lists permission codes.
                string param = Seguridad.Security.DesEncriptar(token, "<ENCRYPTION_KEY>");
                string[] parametros = param.Split(';');
                if (parametros.Length == 0)
                {
                    return RedirectToAction("Index", "Sentencias");
                }
                // The first section is a comma list of key:value pairs read by position. With
                // "k:5,k:x,k:2,k:Primera", the user id is "5", idSala is "2" and Sala is
                // "Primera"; the text before each colon is not checked.
                string[] logeado = parametros[0].Split(',');
                ViewBag.Logeado = true;
                ViewBag.token = token;
                ViewBag.idUsuario = logeado[0].Split(':')[1];
                // The display name is taken from the first row returned by csp_Obtener_Usuario for
                // the user id.
                ViewBag.Usuario = ObtenerUsuario(Convert.ToInt32(logeado[0].Split(':')[1]))[0].Nombre;
                ViewBag.Sala = logeado[3].Split(':')[1];
                ViewBag.idSala = logeado[2].Split(':')[1];
                // The role comes from the user-to-role join in ObtenerRol, using the same user id
                // parsed from the token.
                ViewBag.Rol = ObtenerRol(Convert.ToInt32(logeado[0].Split(':')[1])).Nombre;
                #endregion

                #region Asigna el valor de los permisos que tiene.
                // The permission section is optional; without it no permission flag is set in
                // ViewBag.
                if (parametros.Length > 1)
                {
                    string[] permisos = parametros[1].Split(',');
                    AsignarPermisos(permisos);
                }
                #endregion
                return View();
            }
        }

        /// <summary>
        /// Returns the articles that match cadena and have stock as of the current moment, as JSON
        /// that GET requests may read.
        /// </summary>
        public ActionResult BuscarArticulo(string cadena)
        {
            Resultado Datos = new Resultado();
            // With proxy creation off, the context returns plain entity objects, which the JSON
            // serializer can write without touching lazy-loading proxies.
            db.Configuration.ProxyCreationEnabled = false;
            List<sp_ExistenciaFecha_Id_Result> lista = new List<sp_ExistenciaFecha_Id_Result>();

            try
            {
                // The stored procedure is given the current date, null for its second argument and
                // the search text; rows with zero or negative existencia are then dropped in
                // memory.
                lista = db.sp_ExistenciaFecha_Id(DateTime.Now, null, cadena).Where(r => r.existencia > 0).ToList();

                // When nothing matches, Objeto is sent as null rather than as an empty array, and
                // Correcto is still true.
                if(lista.Count == 0)
                {
                    lista = null;
                }

                Datos.Objeto = lista;
                Datos.Correcto = true;
            }
            catch (Exception e)
            {
                Datos.Correcto = false;
                Datos.Excepcion = e;
                Datos.Mensaje = e.Message;
            }
            return Json(Datos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the requests filed under the given user's name, but only when that id matches the
        /// session's user.
        /// </summary>
        public ActionResult ObtenerSolicitudes(int usuario)
        {
            Resultado Datos = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            List<Solicitud> lista;
            try
            {
                // Only the user who logged in (Sentencias/Login keeps the id in the session) reads his requests.
                if (Convert.ToInt64(Session["idUsuario"]) != usuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                // Requests store the user's name rather than the id, so the id is first turned
                // into a name through dbSent.
                string nombreUsuario = dbSent.Usuarios.Where(u => u.id == usuario).FirstOrDefault().Nombre;

                // Every request whose Usuario equals that name is returned, in whatever status it
                // is.
                lista = db.Solicitud.Where(s => s.Usuario == nombreUsuario).ToList();

                Datos.Objeto = lista;
                Datos.Correcto = true;
            }
            catch (Exception e)
            {
                Datos.Correcto = false;
                Datos.Excepcion = e;
                Datos.Mensaje = e.Message;
            }
            return Json(Datos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the detail rows of one request, as produced by csp_DetalleSolicitudes with null
        /// as its first argument.
        /// </summary>
        public ActionResult ObtenerSolicitud(int idSolicitud)
        {
            Resultado Datos = new Resultado();

            try
            {
                List<csp_DetalleSolicitudes_Result> solicitud = db.csp_DetalleSolicitudes(null, idSolicitud).ToList();

                Datos.Objeto = solicitud;
                Datos.Correcto = true;
            }
            catch(Exception e)
            {
                Datos.Correcto = false;
                Datos.Excepcion = e;
                Datos.Mensaje = e.Message;
            }
            return Json(Datos, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates a request in status "Solicitada" for the session user and attaches the posted
        /// article lines to it.
        /// </summary>
        public ActionResult GuardarSolicitud(List<DetalleSolicitudes> articulos, int idUsuario)
        {
            Resultado Datos = new Resultado();
            try
            {
                // A missing session value converts to 0, so the call only goes on when the stored
                // id equals idUsuario.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                // The name, not the id, is stored on the request, the same key that
                // ObtenerSolicitudes searches by.
                string Usuario = dbSent.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault().Nombre;

                int idSolicitud = 0;
                // The request and its articles are saved together, or none of them (no request without articles).
                using (var transaccion = db.Database.BeginTransaction())
                {
                    Solicitud Solicitud = new Solicitud();
                    Solicitud.Estatus = "Solicitada";
                    Solicitud.FechaSolicitud = DateTime.Now;
                    Solicitud.Usuario = Usuario;
                    db.Solicitud.Add(Solicitud);
                    // The request is saved first so that the id the database assigns is available
                    // to the detail rows.
                    db.SaveChanges();
                    idSolicitud = Solicitud.id;

                    // Each detail is marked active, pointed at the new request and saved one at a
                    // time within the same transaction. Any failure leaves the using block without
                    // Commit, so the transaction is rolled back when it is disposed.
                    foreach(DetalleSolicitudes detalle in articulos)
                    {
                        detalle.activo = true;
                        detalle.idSolicitud = idSolicitud;
                        db.DetalleSolicitudes.Add(detalle);
                        db.SaveChanges();
                    }
                    // Without this Commit, disposing the transaction at the end of the using block
                    // would undo the request and all of its details.
                    transaccion.Commit();
                }

                Datos.Correcto = true;
            }
            catch(Exception e) {
                Datos.Correcto = false;
                Datos.Excepcion = e;
                Datos.Mensaje = e.Message;
            }
            return Json(Datos, JsonRequestBehavior.AllowGet);
        }

        #region Otros Métodos
        /// <summary>
        /// Joins the user to his role through idRol and returns that role, or null when no user has
        /// this id.
        /// </summary>
        public Rol_seguridad ObtenerRol(int id)
        {
            var rol = (from u in dbSent.Usuarios
                       join rol_u in dbSent.Rol_seguridad on u.idRol equals rol_u.id
                       where u.id == id
                       select rol_u).FirstOrDefault();
            return rol;
        }
        /// <summary>
        /// Returns every row that csp_Obtener_Usuario yields for the id; callers pick the first
        /// one.
        /// </summary>
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            List<csp_Obtener_Usuario_Result> usuario = dbSent.csp_Obtener_Usuario(id).ToList();
            return usuario;
        }

        /// <summary>
        /// Sets a ViewBag flag to true for each permission code it recognizes, such as "p1" for
        /// Expediente or "p4" for PrimeraInstancia. Codes without a case are ignored and flags are
        /// never set to false, so the view sees an absent permission as an unset value. Repeated
        /// codes just set the same flag again, and the method returns true in every case.
        /// </summary>
        public Boolean AsignarPermisos(string[] permiso)
        {
            foreach (var item in permiso)
            {
                switch (item)
                {
                    case "p1":
                        ViewBag.Expediente = true;
                        break;
                    case "p4":
                        ViewBag.PrimeraInstancia = true;
                        break;
                    case "p5":
                        ViewBag.ListaPrimera = true;
                        break;
                    case "p6":
                        ViewBag.SegundaInstancia = true;
                        break;
                    case "p7":
                        ViewBag.ListaSegunda = true;
                        break;
                    case "p8":
                        ViewBag.RecursoRevision = true;
                        break;
                    case "p9":
                        ViewBag.Admininstrar = true;
                        break;
                    case "p10":
                        ViewBag.CuadernoAmparo = true;
                        break;
                    case "p11":
                        ViewBag.RecursoAmparo = true;
                        break;
                    case "p12":
                        ViewBag.ListaAmparo = true;
                        break;
                    case "p13":
                        ViewBag.ListaPonencia = true;
                        break;
                    case "p14":
                        ViewBag.IndicadorJurisdiccional = true;
                        break;
                    case "p15":
                        ViewBag.ListaSegPend = true;
                        break;
                    case "p16":
                        ViewBag.ListaSegRes = true;
                        break;
                    case "p17":
                        ViewBag.ListaAmpPend = true;
                        break;
                    case "p18":
                        ViewBag.ListaAmpRes = true;
                        break;
                    case "p19":
                        ViewBag.Estadistica = true;
                        break;
                    case "p20":
                        ViewBag.ListaEstadistica = true;
                        break;
                    case "p22":
                        ViewBag.CapturarOficialia = true;
                        break;
                    case "p23":
                        ViewBag.VerPficialia = true;
                        break;
                    case "p24":
                        ViewBag.ListaSala = true;
                        break;
                    case "p25":
                        ViewBag.Criterios = true;
                        break;
                    case "p26":
                        ViewBag.ListaCriterios = true;
                        break;
                    case "p27":
                        ViewBag.AprobarCriterios = true;
                        break;
                    case "p28":
                        ViewBag.Exhorto = true;
                        break;
                    case "p29":
                        ViewBag.Correspondencia = true;
                        break;
                    case "p30":
                        ViewBag.ConsultaSala = true;
                        break;
                    case "p31":
                        ViewBag.ListaMagistrados = true;
                        break;
                    case "p32":
                        ViewBag.ActuariaBitacora = true;
                        break;
                    case "p33":
                        ViewBag.ActuarioConsulta = true;
                        break;
                    case "p34":
                        ViewBag.CalendarioAudiencias = true;
                        break;
                    case "p35":
                        ViewBag.AsignarProy = true;
                        break;
                    case "p36":
                        ViewBag.EstadisticaTCA = true;
                        break;
                    case "p37":
                        ViewBag.Captura_LibroOficio = true;
                        break;
                    case "p38":
                        ViewBag.Lista_LibroOficio = true;
                        break;
                    case "p39":
                        ViewBag.Captura_CuadernoAux = true;
                        break;
                    case "p40":
                        ViewBag.Lista_CuadernoAux = true;
                        break;
                    case "p41":
                        ViewBag.Captura_CuadernoEje = true;
                        break;
                    case "p42":
                        ViewBag.Lista_CuadernoEje = true;
                        break;
                    case "p43":
                        ViewBag.Captura_Reasignar = true;
                        break;
                    case "p44":
                        ViewBag.Lista_Reasignar = true;
                        break;
                    case "p45":
                        ViewBag.Captura_LibroOficioActuario = true;
                        break;
                    case "p46":
                        ViewBag.Lista_LibroOficioActuario = true;
                        break;
                    case "p47":
                        ViewBag.Captura_LibroOficioSepomex = true;
                        break;
                    case "p48":
                        ViewBag.Lista_LibroOficioSepomex = true;
                        break;
                    case "p49":
                        ViewBag.Lista_CuadernoAmpDir = true;
                        break;
                    case "p50":
                        ViewBag.Captura_Interlocutorias = true;
                        break;
                    case "p51":
                        ViewBag.Lista_Interlocutorias = true;
                        break;
                    case "p52":
                        ViewBag.Lista_CuadernoInej = true;
                        break;
                    case "p53":
                        ViewBag.Lista_CuadernoAcum = true;
                        break;
                    case "p54":
                        ViewBag.Captura_Abogados = true;
                        break;
                    case "p55":
                        ViewBag.Lista_Abogados = true;
                        break;
                    case "p56":
                        ViewBag.Lista_Boletin = true;
                        break;
                    case "p57":
                        ViewBag.Captura_AmparoIndirecto = true;
                        break;
                    case "p58":
                        ViewBag.Lista_AmparoIndirecto = true;
                        break;
                    case "p59":
                        ViewBag.Captura_SentenciaSS = true;
                        break;
                    case "p60":
                        ViewBag.Lista_SentenciaSS = true;
                        break;
                    case "p61":
                        ViewBag.CapturarSesionSS = true;
                        break;
                    case "p62":
                        ViewBag.Archivo = true;
                        break;

                }
            }
            return true;
        }
        #endregion
    }
}
