/*
 * Query side of the Oficialia controller. The JSON actions call a query method, put its result in
 * a Resultado envelope (Correcto, Mensaje, Objeto, Excepcion) and return it with GET allowed.
 * Exceptions thrown inside the try come back in the envelope with Correcto false instead of
 * propagating. The catalog getters read lookup tables through the controller's db context. For
 * most of them, an id of 0 means every row and any other id filters to that key. Some getters turn
 * off proxy creation on that context, and the setting stays for every later query made through it.
 */
using Oware.Util;
using Reexpediciones.Models;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        #region Consultas
        /// <summary>
        /// Resolves a file number typed by the user to its Expediente row, then returns that file's
        /// log by internal id. An unknown number gives Correcto false and a message, with no
        /// exception attached.
        /// </summary>
        public ActionResult ObtenerBitacoraExpediente(string NumExpediente)
        {
            Resultado r = new Resultado();

            // When the text holds a lowercase 'y', only the part before the first 'y' is kept and
            // trimmed. For example, "15/2020 y 16/2020" becomes "15/2020". Input without 'y'
            // passes through unchanged, with no trimming.
            if (NumExpediente.Split('y').Count()>1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }

            // An exact string match on numExpediente, taking the first hit. Null here means no row
            // matched the cleaned number.
            Expediente expediente = (from e in db.Expediente where e.numExpediente == NumExpediente select e).FirstOrDefault();

            if (expediente == null)
            {
                r.Correcto = false;
                r.Mensaje = "El número de expediente no existe";
            }
            else
            {
                try
                {
                    // Only this call is inside the try. A failure in the lookup above is not
                    // turned into an envelope.
                    r.Objeto = getBitacoraExpediente(expediente.id);
                    r.Correcto = true;
                }
                catch (Exception ex)
                {
                    r.Correcto = false;
                    r.Mensaje = "No se pudo obtener la bitácora";
                    r.Excepcion = ex;
                }
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Follows the same number cleanup and lookup as ObtenerBitacoraExpediente, but returns the
        /// location log for the resolved id.
        /// </summary>
        public ActionResult ObtenerBitacoraUbicacion(string NumExpediente)
        {
            Resultado r = new Resultado();

            if (NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }

            // The same exact-match lookup as the log action above. A number that differs only in
            // spacing inside the text will not match.
            Expediente expediente = (from e in db.Expediente where e.numExpediente == NumExpediente select e).FirstOrDefault();

            if (expediente == null)
            {
                r.Correcto = false;
                r.Mensaje = "El número de expediente no existe";
            }
            else
            {
                try
                {
                    r.Objeto = getBitacoraUbicacion(expediente.id);
                    r.Correcto = true;
                }
                catch (Exception ex)
                {
                    r.Correcto = false;
                    r.Mensaje = "No se pudo obtener la bitácora";
                    r.Excepcion = ex;
                }
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// The id defaults to 0 and is passed on unchanged. On failure the envelope carries only
        /// the exception, with Mensaje left unset.
        /// </summary>
        public ActionResult ObtenerEstadosProcesales(int id = 0)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetEstadoProcesal(id);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Mirrors ObtenerEstadosProcesales: the default id of 0 goes straight to GetUbicacion, and
        /// a failure sets no Mensaje.
        /// </summary>
        public ActionResult ObtenerUbicaciones(int id = 0)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetUbicacion(id);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// idSala has no default, so the request must supply it for model binding to call this
        /// action with a value.
        /// </summary>
        public ActionResult ObtenerActuarios(int idSala)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetActuarios(idSala);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = "No se pueden obtener los actuarios";
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerAudiencias(int idAnexo)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetAudiencias(idAnexo);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = "No se pueden obtener las audiencias";
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerProyectistas(int idSala)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetProyectistas(idSala);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = "No se pueden obtener los proyectistas";
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// A missing idNumExpediente stays null and is handed to GetReasignaciones as is. On
        /// failure, Mensaje holds the raw exception text.
        /// </summary>
        public ActionResult ObtenerExpedientesReasignados(int? idNumExpediente = null)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetReasignaciones(idNumExpediente);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Years map to fixed ranges. 2019 starts in 2000, so it also takes in every file opened
        /// before 2019. Each range runs from 00:01 on 1 January to 23:59 on 31 December, so the
        /// first minute and the last minute of a year fall outside it. A year after 2022 takes its own
        /// range; for one before 2019, both dates stay at DateTime.MinValue, and that range is passed on unchanged.
        /// </summary>
        public ActionResult ObtenerExpedientesIniciadosFecha(int anio, int? id = null)
        {
            Resultado r = new Resultado();
            var fechaIni = new DateTime();
            var fechaFin = new DateTime();

            switch (anio)
            {
                case 2019:
                    fechaIni = new DateTime(2000, 1, 1, 0, 1, 0);
                    fechaFin = new DateTime(2019, 12, 31, 23, 59, 0);
                    break;
                case 2020:
                    fechaIni = new DateTime(2020, 1, 1, 0, 1, 0);
                    fechaFin = new DateTime(2020, 12, 31, 23, 59, 0);
                    break;
                case 2021:
                    fechaIni = new DateTime(2021, 1, 1, 0, 1, 0);
                    fechaFin = new DateTime(2021, 12, 31, 23, 59, 0);
                    break;
                case 2022:
                    fechaIni = new DateTime(2022, 1, 1, 0, 1, 0);
                    fechaFin = new DateTime(2022, 12, 31, 23, 59, 0);
                    break;
                // Years before 2019 fall through with fechaIni and fechaFin both at 0001-01-01 00:00.
                default:
                    // An anio above 9999 makes the DateTime constructor throw. This runs before
                    // the try, so that exception leaves the action instead of landing in the
                    // envelope. For example, anio 2025 gives 2025-01-01 00:01 to 2025-12-31 23:59.
                    if (anio > 2022)
                    {
                        fechaIni = new DateTime(anio, 1, 1, 0, 1, 0);
                        fechaFin = new DateTime(anio, 12, 31, 23, 59, 0);
                    }
                    break;
            }

            try
            {
                // The optional id is forwarded as given, null included, together with the range
                // picked above.
                r.Objeto =  GetExpedienteIniciadosFecha(fechaIni, fechaFin, id);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerExpedientesIniciados(int? id = null)
        {
            Resultado r = new Resultado();
            try
            {
                // Unlike the dated variant, no range is built here. Only the optional id reaches
                // the query.
                r.Objeto = GetExpedienteIniciados(id);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerBitacoraMesa(int idExpediente)
        {
            Resultado r = new Resultado();
            try
            {
                // The envelope sets Mensaje from the exception, so callers can show the error text
                // directly.
                r.Objeto = GetBitacoraMesa(idExpediente);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
                r.Mensaje = ex.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ValidarSentencia(int idExpediente)
        {
            Resultado r = new Resultado();
            try
            {
                // Objeto carries whatever ExisteSentencia returns for the file. Correcto only
                // reports that the check ran without throwing, not whether a judgment exists.
                r.Objeto = ExisteSentencia(idExpediente);
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
                r.Mensaje = ex.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// With id 0 this returns the whole TipoPersona table. Otherwise it returns the rows whose
        /// IdTipoPersona equals id: an empty list when none match, never null.
        /// </summary>
        public List<TipoPersona> GetTipoPersona(int id = 0)
        {
            List<TipoPersona> lst = new List<TipoPersona>();
            if (id == 0)
            {
                lst = (from t in db.TipoPersona select t).ToList();
            }
            else
            {
                lst = (from t in db.TipoPersona where t.IdTipoPersona == id select t).ToList();
            }
            return lst;
        }
        /// <summary>
        /// Uses the same 0-means-all rule, keyed on Id.
        /// </summary>
        public List<AdministracionPublica> GetAdministracionPublica(int id = 0)
        {
            List<AdministracionPublica> lst = new List<AdministracionPublica>();
            if (id == 0)
            {
                lst = (from a in db.AdministracionPublica select a).ToList();
            }
            else
            {
                lst = (from a in db.AdministracionPublica where a.Id == id select a).ToList();
            }
            return lst;
        }
        /// <summary>
        /// Results are always limited to idAdministracion. A non-zero id narrows further, so a
        /// Dependencia id under another administration gives an empty list.
        /// </summary>
        public List<Dependencia> GetDependencia(int idAdministracion, int id = 0)
        {
            List<Dependencia> lst = new List<Dependencia>();
            if (id == 0)
            {
                lst = (from d in db.Dependencia where d.idAdministracion == idAdministracion select d).ToList();
            }
            else
            {
                lst = (from d in db.Dependencia where d.idAdministracion == idAdministracion && d.Id == id select d).ToList();
            }
            return lst;
        }
        /// <summary>
        /// The same two-level filter as GetDependencia: IdDependencia always applies, and a
        /// non-zero id narrows to one Autoridad.
        /// </summary>
        public List<Autoridad> GetAutoridad(int idDependencia, int id = 0)
        {
            List<Autoridad> lst = new List<Autoridad>();
            if (id == 0)
            {
                lst = (from a in db.Autoridad where a.IdDependencia == idDependencia select a).ToList();
            }
            else
            {
                lst = (from a in db.Autoridad where a.IdDependencia == idDependencia && a.Id == id select a).ToList();
            }
            return lst;
        }
        public List<Actor> GetActor(int idExpediente)
        {
            List<Actor> lst = new List<Actor>();
            // There is no 0-means-all case here. An idExpediente of 0 only matches actors stored
            // with that value.
            lst = (from a in db.Actor where a.idExpediente == idExpediente select a).ToList();
            return lst;
        }
        public List<TipoDemanda> GetTipoDemanda(int id = 0)
        {
            List<TipoDemanda> lst = new List<TipoDemanda>();
            if (id == 0)
            {
                lst = (from t in db.TipoDemanda select t).ToList();
            }
            else
            {
                lst = (from t in db.TipoDemanda where t.id == id select t).ToList();
            }
            return lst;
        }
        /// <summary>
        /// Expects idMateria to exist. If no Materia has that Id, m is null and reading m.idTipo
        /// throws, since there is no null check.
        /// </summary>
        public List<TipoDemanda> GetTipoDemandaMateria(int idMateria)
        {
            List<TipoDemanda> lst = new List<TipoDemanda>();

            Materia m = (from ma in db.Materia where ma.Id == idMateria select ma).FirstOrDefault();

            // Matches TipoDemanda.id against the materia's idTipo, so the list holds at most the
            // rows sharing that one key.
            lst = (from t in db.TipoDemanda where t.id == m.idTipo select t).ToList();

            return lst;
        }
        /// <summary>
        /// Two lookups: the ActoImpugnado by id, then the Materia whose Id equals the act's
        /// IdMateria. If the act is missing, reading acto.IdMateria throws. If no Materia matches,
        /// FirstOrDefault on an int gives 0.
        /// </summary>
        public int GetMateriaActo(int idActo)
        {
            List<Materia> lst = new List<Materia>();

            ActoImpugnado acto = (from a in db.ActoImpugnado where a.Id == idActo select a).FirstOrDefault();

            int materia = (from m in db.Materia where m.Id == acto.IdMateria select m.Id).FirstOrDefault(); 

            return materia;
        }
        /// <summary>
        /// With id 0, only idTipo filters, so GetMateria() returns the rows with idTipo 0, not the
        /// whole table. With a non-zero id, idTipo 0 drops the type test. For example,
        /// GetMateria(0, 5) returns Materia 5 of any type, while GetMateria(2, 5) returns it only
        /// if its idTipo is 2.
        /// </summary>
        public List<Materia> GetMateria(int idTipo = 0, int id = 0)
        {
            List<Materia> lst = new List<Materia>();
            if (id == 0)
            {
                lst = (from m in db.Materia where m.idTipo == idTipo select m).ToList();
            }
            else
            {
                if (idTipo == 0)
                {
                    lst = (from m in db.Materia where m.Id == id select m).ToList();
                }
                else
                {
                    lst = (from m in db.Materia where m.Id == id && m.idTipo == idTipo select m).ToList();
                }
            }
            return lst;
        }
        /// <summary>
        /// idMateria always filters. A non-zero id then narrows to a single act within that
        /// materia.
        /// </summary>
        public List<ActoImpugnado> GetActoImpugnado(int idMateria, int id = 0)
        {
            List<ActoImpugnado> lst = new List<ActoImpugnado>();
            if (id == 0)
            {
                lst = (from a in db.ActoImpugnado where a.IdMateria == idMateria select a).ToList();
            }
            else
            {
                lst = (from a in db.ActoImpugnado where a.IdMateria == idMateria && a.Id == id select a).ToList();
            }
            return lst;
        }
        public List<Procedencia> GetProcedencia(int id = 0)
        {
            List<Procedencia> lst = new List<Procedencia>();
            if (id == 0)
            {
                lst = (from p in db.Procedencia select p).ToList();
            }
            else
            {
                lst = (from p in db.Procedencia where p.Id == id select p).ToList();
            }
            return lst;
        }
        public List<TipoAnexo> GetTipoAnexo(int id = 0)
        {

            // With proxy creation off, the context builds plain entity instances without
            // lazy-loading proxies. The flag lives on the context, so queries made after this call
            // are affected too.
            db.Configuration.ProxyCreationEnabled = false;
            List<TipoAnexo> lst = new List<TipoAnexo>();
            if (id == 0)
            {
                
                lst = (from t in db.TipoAnexo select t).ToList();
            }
            else
            {
                lst = (from t in db.TipoAnexo where t.Id == id select t).ToList();
            }
            return lst;
        }
        public List<csp_Lista_ExpedienteSuperior_Result> GetExpedientesSuperior(DateTime Fecha, int? idSala = null)
        {
            // idSala goes first and Fecha second in the procedure call. A null idSala is passed to
            // the procedure unchanged.
            return db.csp_Lista_ExpedienteSuperior(idSala, Fecha).ToList();
        }
        public List<csp_Lista_Expedienteversion2_Result> GetExpedientes(DateTime Fecha, int idSala = 0)
        {

            var expedientes = new List<csp_Lista_Expedienteversion2_Result>();
            // An idSala of 0 is turned into null before calling the procedure, so 0 and "no room"
            // reach it as the same value. Any other idSala is sent as is.
            if (idSala == 0)
            {
                expedientes = db.csp_Lista_Expedienteversion2(null, Fecha).ToList();
            }
            else
            {
                expedientes = db.csp_Lista_Expedienteversion2(idSala, Fecha).ToList();
            }
            
            return expedientes;
        }
        public List<EtapaProcesal> GetEtapaProcesal(int id = 0)
        {

            // This turns off proxy creation on the shared context, like GetTipoAnexo, before the
            // EtapaProcesal query runs.
            db.Configuration.ProxyCreationEnabled = false;
            List<EtapaProcesal> lst = new List<EtapaProcesal>();
            if (id == 0)
            {

                lst = (from e in db.EtapaProcesal select e).ToList();
            }
            else
            {
                lst = (from e in db.EtapaProcesal where e.id == id select e).ToList();
            }
            return lst;
        }
        public List<Parte> GetParte(int id = 0)
        {

            // Proxy creation is turned off again. Parte rows come back as plain entities.
            db.Configuration.ProxyCreationEnabled = false;
            List<Parte> lst = new List<Parte>();
            if (id == 0)
            {

                lst = (from p in db.Parte select p).ToList();
            }
            else
            {
                lst = (from p in db.Parte where p.id == id select p).ToList();
            }
            return lst;
        }
        public List<Areas> GetSala(int id = 0)
        {

            db.Configuration.ProxyCreationEnabled = false;
            List<Areas> lst = new List<Areas>();
            if (id == 0)
            {
                // With id 0, this returns only the Areas rows whose id is below 6, not the whole
                // table. A specific id is matched exactly, even 6 or higher.
                lst = (from s in db.Areas where s.id < 6 select s).ToList();
            }
            else
            {
                lst = (from s in db.Areas where s.id == id  select s).ToList();
            }
            return lst;
        }
        /// <summary>
        /// Uses the same 0-means-all pattern keyed on the lowercase id. It leaves the proxy setting
        /// as it is, so whether proxies are created depends on earlier calls on the same context.
        /// </summary>
        public List<ProcedenciaExhorto> GetProcedenciaExhorto(int id = 0)
        {
            List<ProcedenciaExhorto> lst = new List<ProcedenciaExhorto>();
            if (id == 0)
            {
                lst = (from p in db.ProcedenciaExhorto select p).ToList();
            }
            else
            {
                lst = (from p in db.ProcedenciaExhorto where p.id == id select p).ToList();
            }
            return lst;
        }
        #endregion
    }
}
