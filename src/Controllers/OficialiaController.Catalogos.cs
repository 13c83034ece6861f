/*
 * Serves catalog lookups and case-related lists as JSON, and saves several kinds of notebooks
 * (cuadernos) linked to a promotion. Most actions put their outcome in a Resultado object: the
 * payload goes in Objeto, the success flag in Correcto, and failure details in Mensaje and
 * Excepcion. They return it with JsonRequestBehavior.AllowGet, so plain GET requests can call
 * them. Lookups either delegate to Get… helpers or call stored-procedure functions on the shared
 * db context, and many first set that context's ProxyCreationEnabled flag. Two of the save
 * actions, after storing the notebook, also build a LibroOficios record from the promotion's
 * expediente and the saving user's area, and store it with AgregarOficio.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Oware.Util;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        #region CuadernosInterior
        /// <summary>
        /// Stores the notebook through AgregarCuadernoInejecucion and puts its return value in
        /// Objeto, then registers a matching oficio entry. Correcto is set to true before the
        /// oficio steps run. If any later step throws, the catch flips Correcto back to false and
        /// adds the message and exception, while Objeto keeps the value already returned by the
        /// save call.
        /// </summary>
        public ActionResult GuardarCuadernoInejecucion(CuadernoInejecucion cuaderno, int idusuario)
        {
            Resultado resultado = new Resultado();
            try  
            {
                resultado.Objeto = AgregarCuadernoInejecucion(cuaderno, idusuario);
                resultado.Correcto = true;
                LibroOficios oficio = new LibroOficios(); 
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE INEJECUCIÓN"; 
                // Joins Expediente to Promociones on e.id == p.idNumExpediente and keeps the
                // expediente whose promotion id equals cuaderno.idPromocion. If no row matches,
                // FirstOrDefault yields null, reading numExpediente throws, and the request ends
                // in the catch block with Correcto false.
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente; 
                // The acuerdo date of the oficio is the notebook's start date, while FechaAlta
                // records the moment this request builds the entry.
                oficio.FechaAcuerdo = cuaderno.FechaInicio; 
                oficio.FechaAlta = DateTime.Now; 
                // The sala comes from the area of the user whose id was passed in. The value is
                // sent through ToString and int.Parse, so it must print as a plain integer. An
                // unknown user id makes FirstOrDefault return null, and the member access then
                // throws into the catch.
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idusuario).FirstOrDefault().idArea.ToString()); 
                oficio.IdUsuarioAlta = idusuario; 
                oficio.NumOficio = cuaderno.NumOficio; 
                oficio.Observaciones = cuaderno.Descripcion; 
                // Called only after every field above is filled, so an exception in any lookup
                // means AgregarOficio is never reached.
                AgregarOficio(oficio);
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Mensaje = exc.Message;
                resultado.Excepcion = exc;
            }
            // AllowGet lets the front end read the Resultado with a GET request. The payload
            // includes the exception object when the save fails.
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same flow as the inejecución action: save the notebook, mark success, then derive and
        /// store an oficio from the promotion's expediente and the user's area. Only the
        /// Destinatario text differs, and the user parameter here is spelled idUsuario, which
        /// matters for model binding.
        /// </summary>
        public ActionResult GuardarCuadernoEjecucion(CuadernoEjecucion cuaderno, int idUsuario)
        {
            Resultado resultado = new Resultado();
            try
            {
                resultado.Objeto = AgregarCuadernoEjecucion(cuaderno, idUsuario);
                resultado.Correcto = true;
                LibroOficios oficio = new LibroOficios();
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE EJECUCIÓN";
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente;
                oficio.FechaAcuerdo = cuaderno.FechaInicio;
                oficio.FechaAlta = DateTime.Now;
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault().idArea.ToString());
                oficio.IdUsuarioAlta = idUsuario;
                oficio.NumOficio = cuaderno.NumOficio;
                oficio.Observaciones = cuaderno.Descripcion;
                AgregarOficio(oficio);
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Mensaje = exc.Message;
                resultado.Excepcion = exc;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Only saves the notebook. Unlike the inejecución and ejecución actions, no LibroOficios
        /// entry is created. Any exception from the save is returned in the Resultado.
        /// </summary>
        public ActionResult GuardarCuadernoAcumulacion(CuadernoAcumulacion cuaderno, int idUsuario)
        {
            Resultado resultado = new Resultado();
            try
            {
                resultado.Objeto = AgregarCuadernoAcumulacion(cuaderno, idUsuario);
                resultado.Correcto = true;
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Mensaje = exc.Message;
                resultado.Excepcion = exc;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet); 
        }

        /// <summary>
        /// Saves an incidente de notificación notebook with no oficio side effect, and reports
        /// exceptions through Mensaje and Excepcion.
        /// </summary>
        public ActionResult GuardarCuadernoIncidenteNotif(CuadernoIncidenteNotif cuaderno, int idUsuario)
        {
            Resultado resultado = new Resultado();
            try
            {
                resultado.Objeto = AgregarCuadernoIncidenteNotif(cuaderno, idUsuario);
                resultado.Correcto = true;
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Mensaje = exc.Message;
                resultado.Excepcion = exc;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves an incidente de interrupción notebook through AgregarCuadernoIncidenteInter,
        /// following the same try/catch pattern as the other notebook actions.
        /// </summary>
        public ActionResult GuardarCuadernoIncidenteInter(CuadernoIncidenteInterrup cuaderno, int idUsuario)
        {
            Resultado resultado = new Resultado();
            try
            {
                resultado.Objeto = AgregarCuadernoIncidenteInter(cuaderno, idUsuario);
                resultado.Correcto = true;
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Mensaje = exc.Message;
                resultado.Excepcion = exc;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        #endregion

        /// <summary>
        /// Turns off Entity Framework proxy creation before querying, so entities come back as
        /// plain instances rather than generated proxy subclasses when the JSON serializer walks
        /// them. The flag lives on the shared context and stays set for later queries in the same
        /// request. A null result gives Correcto false with no message.
        /// </summary>
        public ActionResult ObtenerTipoPersona(int id)
        {
            Resultado resultado = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var tipoPersona = GetTipoPersona(id);
            if (tipoPersona == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = tipoPersona;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same lookup pattern: proxies off, delegate to GetAdministracionPublica, and report a
        /// null result as Correcto false.
        /// </summary>
        public ActionResult ObtenerAdministracionPublica(int id)
        {
            Resultado resultado = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var administracionPublica = GetAdministracionPublica(id);
            if (administracionPublica == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = administracionPublica;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Both the parent administration id and the dependency id are passed through to
        /// GetDependencia. The helper decides how each one filters the result.
        /// </summary>
        public ActionResult ObtenerDependencia(int idAdministracion, int id)
        {
            Resultado resultado = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var dependencia = GetDependencia(idAdministracion, id);
            if (dependencia == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = dependencia;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Autoridades are looked up inside a dependency. A null from GetAutoridad is the only case
        /// reported as a failure.
        /// </summary>
        public ActionResult ObtenerAutoridad(int idDependencia, int id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var autoridad = GetAutoridad(idDependencia, id);
            if (autoridad == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = autoridad;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Unlike most lookups here, this one is keyed only by the materia id and has no optional
        /// id parameter.
        /// </summary>
        public ActionResult ObtenerTipoDemandaMateria(int idMateria)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var tipoDemanda = GetTipoDemandaMateria(idMateria);
            if (tipoDemanda == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = tipoDemanda;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// When the request omits id, MVC binds the default 0, and that value is what
        /// GetTipoDemanda receives.
        /// </summary>
        public ActionResult ObtenerTipoDemanda(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var tipoDemanda = GetTipoDemanda(id);
            if (tipoDemanda == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = tipoDemanda;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// GetMateriaActo returns a nullable int. Null becomes Correcto false, and otherwise Objeto
        /// carries the bare number rather than an entity.
        /// </summary>
        public ActionResult ObtenerMateriaActo(int Acto)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            int? materia = GetMateriaActo(Acto);
            if (materia == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = materia;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// idTipo is required while id falls back to 0, and both are passed unchanged to
        /// GetMateria.
        /// </summary>
        public ActionResult ObtenerMateria(int idTipo, int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var materia = GetMateria(idTipo, id);
            if (materia == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = materia;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists or fetches actos impugnados within a materia, reporting null as Correcto false.
        /// </summary>
        public ActionResult ObtenerActoImpugnado(int idMateria, int id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var acto = GetActoImpugnado(idMateria, id);
            if (acto == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = acto;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Proxy creation is disabled before calling GetProcedencia, and a null result is reported
        /// as a failure.
        /// </summary>
        public ActionResult ObtenerProcedencia(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var procedencia = GetProcedencia(id);
            if (procedencia == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = procedencia;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// This action does not touch ProxyCreationEnabled, so it runs with whatever value the
        /// shared context last had. The same holds for the etapa procesal, parte, sala and areas
        /// lookups.
        /// </summary>
        public ActionResult ObtenerTipoAnexo(int id = 0)
        {
            Resultado resultado = new Resultado();
            var tipoAnexo = GetTipoAnexo(id);
            if (tipoAnexo == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = tipoAnexo;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Picks the data source by sala. For example, idSala 5 calls GetExpedientesSuperior(Fecha)
        /// and ignores the sala, idSala 2 calls GetExpedientes(Fecha, 2), and an omitted idSala
        /// calls GetExpedientes(Fecha, 0).
        /// </summary>
        public ActionResult ObtenerExpedientes(DateTime Fecha, int idSala = 0)
        {
            Resultado resultado = new Resultado();
            // The initial object is only a placeholder, because both branches below overwrite it.
            var expedientes = new object();
            if (idSala == 5) expedientes = GetExpedientesSuperior(Fecha);
            else expedientes = GetExpedientes(Fecha, idSala);
            if (expedientes == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Correcto = true;
                resultado.Objeto = expedientes;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerEtapaProcesal(int id = 0)
        {
            Resultado resultado = new Resultado();
            var etapaProcesal = GetEtapaProcesal(id);
            if (etapaProcesal == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = etapaProcesal;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the terceros of an expediente from a stored procedure. When idAcuerdo is
        /// supplied, each tercero is given the Sintesis of its boletín entry for that acuerdo. That
        /// means one extra query per row, and the value is null when no entry matches. Correcto is
        /// always true, even for an empty list.
        /// </summary>
        public ActionResult ObtenerTercerosPerjudicadosExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var terceros = db.csp_TercerosExpedientes(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in terceros)
                {
                    sintesisBoletin = "";
                    // Copies the nullable acuerdo id into a plain int that the query lambda
                    // compares against. This is reached only when idAcuerdo has a value, so the
                    // parse does not receive an empty string.
                    int idA     = int.Parse(idAcuerdo.ToString());
                    // Matches the boletín rows by acuerdo, by idParte 3 and by the tercero's id.
                    // The actor and autoridad actions use idParte 1 and 2 with their own id
                    // columns.
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 3 && x.idTercero == item.id)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisTercero=sintesisBoletin;                        
                }
            }
            resultado.Correcto = true;
            resultado.Objeto = terceros;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Same shape as the terceros action, but it switches proxy creation on, and that setting
        /// persists on the shared context. Each actor's SintesisActor is filled from the boletín
        /// rows with idParte 1 that match item.Id.
        /// </summary>
        public ActionResult ObtenerActorExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado resultado = new Resultado();
            var actores = db.csp_ActoresExpediente(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in actores)
                {
                    sintesisBoletin = "";
                    int idA = int.Parse(idAcuerdo.ToString());
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 1 && x.idActor == item.Id)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisActor = sintesisBoletin;
                }
            }
            resultado.Objeto = actores;
            resultado.Correcto = true;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the autoridades of an expediente. When an acuerdo is given, each item's
        /// SintesisAutoridad is filled from the first boletín row with idParte 2 and the same
        /// idAutoridad, or null if there is none.
        /// </summary>
        public ActionResult ObtenerAutoridadExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado resultado = new Resultado();
            var autoridades = db.csp_AutoridadesExpediente(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in autoridades)
                {
                    sintesisBoletin = "";
                    int idA = int.Parse(idAcuerdo.ToString());
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 2 && x.idAutoridad == item.idAutoridad)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisAutoridad = sintesisBoletin;
                }
            }
            resultado.Objeto = autoridades;
            resultado.Correcto = true;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the stored-procedure result for the expediente's anexos. Correcto is true
        /// whether or not any rows come back.
        /// </summary>
        public ActionResult ObtenerAnexoExpediente(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado resultado = new Resultado();
            var anexos = db.csp_AnexosExpedientes(idExpediente).ToList();
            resultado.Objeto = anexos;
            resultado.Correcto = true;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the presuntos responsables from the stored procedure without extra filtering.
        /// There is no null check or exception handling here.
        /// </summary>
        public ActionResult ObtenerPresuntoResponsable(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado resultado = new Resultado();
            var presuntos = db.csp_PresuntosresposablesExpediente(idExpediente).ToList();
            resultado.Objeto = presuntos;
            resultado.Correcto = true;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the expediente's autoridad substanciadora rows, with proxy creation enabled, and
        /// always marks success.
        /// </summary>
        public ActionResult ObtenerAutoridadSubstanciadora(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado resultado = new Resultado();
            var autoridades = db.csp_AutoridadSubstanciadoraExpediente(idExpediente).ToList();
            resultado.Objeto = autoridades;
            resultado.Correcto = true;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fetches partes through GetParte, where an omitted id binds as 0. Null is reported as
        /// Correcto false.
        /// </summary>
        public ActionResult ObtenerParte(int id = 0)
        {
            Resultado resultado = new Resultado();
            var parte = GetParte(id);
            if (parte == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = parte;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fetches salas through GetSala. The result is returned inside a Resultado, unlike
        /// ObtenerSalaStr below.
        /// </summary>
        public ActionResult ObtenerSala(int id = 0)
        {
            Resultado resultado = new Resultado();
            var sala = GetSala(id);
            if (sala == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = sala;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the area's Nombre as a plain string instead of a JSON Resultado, or an empty
        /// string when no area has that id. Because it is public, MVC can still expose it as an
        /// action, and it wraps a non-ActionResult return value in content.
        /// </summary>
        public string ObtenerSalaStr(int idSala)
        {
            var sala = db.Areas.Where(s => s.id == idSala).FirstOrDefault();
            if (sala != null)
                return sala.Nombre;
            else
                return "";
        }

        /// <summary>
        /// Proxy creation is disabled and the result of GetProcedenciaExhorto is wrapped, with null
        /// treated as failure.
        /// </summary>
        public ActionResult ObtenerProcedenciaExhorto(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var procedenciaExhorto = GetProcedenciaExhorto(id);
            if (procedenciaExhorto == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = procedenciaExhorto;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up the correspondence document types with proxies off, marking Correcto false when
        /// the helper returns null.
        /// </summary>
        public ActionResult ObtenerTipoDocumentoCorrespondencia(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado resultado = new Resultado();
            var tipoDocumentoCorrespondencia = GetTipoDocumentoCorrespondencia(id);
            if (tipoDocumentoCorrespondencia == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = tipoDocumentoCorrespondencia;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fetches areas through GetAreas. The optional id binds as 0 when absent, and a null
        /// result means Correcto false.
        /// </summary>
        public ActionResult ObtenerAreas(int id = 0)
        {
            Resultado resultado = new Resultado();
            var areas = GetAreas(id);
            if (areas == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                resultado.Objeto = areas;
                resultado.Correcto = true;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// This is the only catalog lookup wrapped in try/catch. On error it stores the exception
        /// but leaves Mensaje unset, unlike the save actions.
        /// </summary>
        public ActionResult ObtenerTipoNotificacion()
        {
            Resultado resultado = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                resultado.Objeto = GetTipoNotificacion();
                resultado.Correcto = true;
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Excepcion = exc;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Correcto is never assigned here, so clients get whatever value Resultado holds by
        /// default. The nullable idAnexo is passed to GetAcuerdos unchanged, including when it is
        /// null.
        /// </summary>
        public ActionResult ObtenerAcuerdos(int? idAnexo)
        {
            Resultado resultado = new Resultado();
            resultado.Objeto = GetAcuerdos(idAnexo);
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns GetDocumentoAcuerdo's result in Objeto without checking it for null and without
        /// setting Correcto.
        /// </summary>
        public ActionResult ObtenerDocumentoAcuerdo(int idAcuerdo)
        {
            Resultado resultado = new Resultado();
            resultado.Objeto = GetDocumentoAcuerdo(idAcuerdo);
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
    }
}
