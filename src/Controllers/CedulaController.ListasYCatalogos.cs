/*
 * Serves JSON data for the views from a SentenciasEntities database context. Each action creates
 * its own context and runs one stored procedure or LINQ query. It wraps the outcome in a
 * Resultado: Correcto says whether it worked, Objeto carries the rows and Excepcion carries any
 * caught exception. The Lista_ actions call stored procedures with an area id, a parsed string id
 * or no argument. The Cat_ actions query the Magistrados, Usuarios, Tipo_Documento and Areas
 * tables. ActualizarContrasena is the only write, and the only member that reads session state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Oware.Util;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using Newtonsoft.Json;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        /// <summary>
        /// Returns the rows of csp_Obtener_Usuario for the id, copied into a list by ToList. There
        /// is no try block, so a database error propagates to the caller instead of becoming a
        /// Resultado.
        /// </summary>
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            SentenciasEntities context;
            context = new SentenciasEntities();
            // With proxy creation off, the context returns plain entity instances instead of
            // dynamic proxies. Lazy loading of navigation properties cannot run, so serializing a
            // result later does not start extra queries against the context.
            context.Configuration.ProxyCreationEnabled = false;
            return context.csp_Obtener_Usuario(id).ToList();
        }
        public Rol_seguridad ObtenerRol(int id)
        {
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            // Joins the user to its role through idRol and returns the role row, not the user.
            // FirstOrDefault gives null when no user has this id or when the user's idRol matches
            // no Rol_seguridad row.
            return (from u in context.Usuarios
                    join rol in context.Rol_seguridad on u.idRol equals rol.id
                    where u.id == id
                    select rol).FirstOrDefault();
        }
        [HttpPost]
        public ActionResult ActualizarContrasena(string Contrasena, int idUsuario)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                // Only the user who logged in (Sentencias/Login keeps the id in the session) changes his own password.
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                Usuarios usuario;
                // FirstOrDefault yields null for an id with no row, which takes the failure branch
                // below without throwing.
                usuario = context.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();
                if (usuario == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "No se pudo realizar la actualización de la contraseña";
                }
                else
                {
                    string contra;
                    // The new password is passed through Seguridad.Security.Encriptar with a fixed
                    // key, and the encrypted text, not the plain value, is what gets assigned to
                    // the entity.
                    contra = Seguridad.Security.Encriptar(Contrasena, "<ENCRYPTION_KEY>");
                    usuario.Contrasena = contra;
                    // SaveChanges writes the tracked change to usuario. If it throws, the catch
                    // overrides the outcome, so Correcto true is only reached after a successful
                    // save.
                    context.SaveChanges();
                    resultado.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                // The caught exception travels in the JSON response next to the message, so the
                // client can tell a rejected session from a failed save only by inspecting
                // Excepcion.
                resultado.Excepcion = ex;
                resultado.Mensaje = "No se pudo realizar la actualización de la contraseña";
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        public string GetSplit(string respuesta)
        {
            return "";
        }
        /// <summary>
        /// The pattern shared by the list actions starts here. On success Correcto is true and
        /// Objeto holds the rows. On any exception Correcto is false, Excepcion is set, Objeto
        /// stays unset and no Mensaje is written. MVC must bind idSala to a non-nullable int, so a
        /// request without it fails before the body runs.
        /// </summary>
        public ActionResult Lista_Amparo_Area(int idSala)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaAmparos_Ins_sala_new_Result> data;
                // ToList reads every row while still inside the try and while the context is in
                // scope. Any database error is therefore caught here rather than surfacing during
                // serialization.
                data = context.csp_ListaAmparos_Ins_sala_new(idSala).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            // AllowGet is required because these actions carry no verb attribute. Without it,
            // MVC's JsonResult throws when the request is a GET.
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Takes no parameters; which rows come back is decided entirely by the stored procedure.
        /// </summary>
        public ActionResult Lista_Amparo_Resueltos()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaAmparos_general_res_new_Result> data;
                data = context.csp_ListaAmparos_general_res_new().ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Same shape as Lista_Amparo_Resueltos, calling the pending-list procedure instead.
        /// </summary>
        public ActionResult Lista_Amparo_Pendientes()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaAmparos_general_pend_new_Result> data;
                data = context.csp_ListaAmparos_general_pend_new().ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// idProy arrives as a string and is parsed inside the try. For example, "12" passes 12 to
        /// the procedure, while "abc", an empty string or a missing value throws. That failure
        /// comes back as Correcto false with the parse exception.
        /// </summary>
        public ActionResult Lista_Amparo(string idProy)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaAmparos_Ins_new_Result> data;
                data = context.csp_ListaAmparos_Ins_new(int.Parse(idProy)).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Parameterless procedure call following the same Resultado pattern as the other list
        /// actions.
        /// </summary>
        public ActionResult Lista_Segunda_pendientes()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaSegundaIns_general_pendientes_new_Result> data;
                data = context.csp_ListaSegundaIns_general_pendientes_new().ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Parameterless procedure call; only the procedure and its row type differ from
        /// Lista_Segunda_pendientes.
        /// </summary>
        public ActionResult Lista_Segunda_Cerrados()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaSegundaIns_general_cerrados_new_Result> data;
                data = context.csp_ListaSegundaIns_general_cerrados_new().ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Parameterless procedure call returning csp_ListaSegundaIns_general rows under the same
        /// Resultado pattern.
        /// </summary>
        public ActionResult Lista_Segunda_General()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaSegundaIns_general_Result> data;
                data = context.csp_ListaSegundaIns_general().ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Passes the bound idArea straight to the procedure; an area with no rows gives an empty
        /// list with Correcto true.
        /// </summary>
        public ActionResult Lista_Segunda_area(int idArea)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaSegunda_Ins_area_new_Result> data;
                data = context.csp_ListaSegunda_Ins_area_new(idArea).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Parses idProy exactly like Lista_Amparo, so a non-numeric value ends in Correcto false
        /// rather than an error response.
        /// </summary>
        public ActionResult Lista_Segunda(string idProy)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<csp_ListaSegunda_Ins_new_Result> data;
                data = context.csp_ListaSegunda_Ins_new(int.Parse(idProy)).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Unlike most actions here, this one does not change ProxyCreationEnabled. The procedure
        /// result is materialized into the Result2 row type.
        /// </summary>
        public ActionResult Lista_Primera_area(int idArea)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();

            try
            {
                List<csp_ListaPrimeraIns_area_new_Result2> data;
                data = context.csp_ListaPrimeraIns_area_new(idArea).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Parses idProy inside the try, like the other string-id list actions, and leaves proxy
        /// creation at its default.
        /// </summary>
        public ActionResult Lista_Primera(string idProy)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();

            try
            {
                List<csp_ListaPrimera_Ins_new_Result> data;
                data = context.csp_ListaPrimera_Ins_new(int.Parse(idProy)).ToList();
                resultado.Correcto = true;
                resultado.Objeto = data;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// There is no try block here, so Correcto is set to true unconditionally once the query
        /// returns. A failure in csp_Lista_TOCAS propagates out of the action instead of being
        /// wrapped in a Resultado.
        /// </summary>
        public ActionResult Lista_Tocas(int idExpediente)
        {
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            Resultado resultado;
            resultado = new Resultado();
            List<csp_Lista_TOCAS_Result> tocas;
            tocas = context.csp_Lista_TOCAS(idExpediente).ToList();
            resultado.Correcto = true;
            resultado.Objeto = tocas;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns magistrates whose idArea differs from idSala, i.e. those of every other area.
        /// For example, idSala 3 yields magistrates of areas 1, 2, 4 and so on, but none from area
        /// 3.
        /// </summary>
        public ActionResult Cat_MagistradosPonente(int idSala)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<Magistrados> lista;
                lista = context.Magistrados.Where(m => m.idArea != idSala).ToList();
                resultado.Correcto = true;
                resultado.Objeto = lista;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Applies the opposite filter to Cat_MagistradosPonente: only magistrates whose idArea
        /// equals idSala.
        /// </summary>
        public ActionResult Cat_Magistrados(int idSala)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<Magistrados> lista;
                lista = context.Magistrados.Where(m => m.idArea == idSala).ToList();
                resultado.Correcto = true;
                resultado.Objeto = lista;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// idSala defaults to 0 when the request omits it, and 0 means no area filter. A call with
        /// no value returns every active user with idRol 2. A call with idSala 4 returns only those
        /// users whose idArea is 4.
        /// </summary>
        public ActionResult Cat_Proyectistas(int idSala = 0)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                if (idSala == 0)
                {
                    List<Usuarios> proyectistas;
                    proyectistas = context.Usuarios.Where(p => p.idRol == 2 && p.Activo).ToList();
                    resultado.Objeto = proyectistas;
                }
                else
                {
                    List<Usuarios> proyectistas;
                    proyectistas = context.Usuarios.Where(p => p.idArea == idSala && p.idRol == 2 && p.Activo).ToList();
                    resultado.Objeto = proyectistas;
                }
                // The users' passwords stay on the server.
                ((List<Usuarios>)resultado.Objeto).ForEach(u => u.Contrasena = null);
                // The cast above holds because both branches assign a List<Usuarios>. Clearing
                // Contrasena only edits the tracked objects in memory, and no SaveChanges follows,
                // so the stored passwords stay unchanged.
                resultado.Correcto = true;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns the whole Tipo_Documento table without filtering or ordering.
        /// </summary>
        public ActionResult Cat_TipoDoc()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<Tipo_Documento> documentos;
                documentos = (from d in context.Tipo_Documento
                              select d).ToList();
                resultado.Correcto = true;
                resultado.Objeto = documentos;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                // This early return sends the same Resultado that falling through to the final
                // return would send.
                return Json(resultado, JsonRequestBehavior.AllowGet);
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Filters areas by their id, so the client receives a list rather than a single object.
        /// The list is empty when no area matches idSala.
        /// </summary>
        public ActionResult Cat_Sala_Area(int idSala)
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<Areas> salas;
                salas = context.Areas.Where(a => a.id == idSala).ToList();
                resultado.Correcto = true;
                resultado.Objeto = salas;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns every row of Areas with no filter; Cat_Sala_Area is the single-id variant.
        /// </summary>
        public ActionResult Cat_Sala()
        {
            Resultado resultado;
            resultado = new Resultado();
            SentenciasEntities context;
            context = new SentenciasEntities();
            context.Configuration.ProxyCreationEnabled = false;
            try
            {
                List<Areas> salas;
                salas = (from a in context.Areas
                         select a).ToList();
                resultado.Correcto = true;
                resultado.Objeto = salas;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
    }
}
