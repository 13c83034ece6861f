/*
 * Reads the activity logs (bitácoras) of an expediente and several catalogs, and records new
 * state, location, cuaderno, oficio, address and boletín rows through the controller's Entity
 * Framework context db. Read methods either call a stored procedure or filter a table, and they
 * materialize the result with ToList. Most of them first turn off proxy creation on that same
 * context, and the setting stays in force for later queries on it. Write methods set Activo to
 * true, FechaAlta to the server clock and the acting user id before saving. Plain methods return
 * lists, a flag or a new id. The HTTP actions wrap their outcome in a Resultado sent back as JSON,
 * and the address actions also compare the given user id against Session["idUsuario"].
 */
using Nornevel.Util;
using Reexpediciones.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Trae Bitacora de Movimientos de un expediente
        /// </summary>
        /// <param name="idNumExpediente"></param>
        /// <returns></returns>
        public List<csp_bit_Expediente_Result> getBitacoraExpediente(int idNumExpediente)
        {
            // Disabling proxy creation makes the query return plain entity objects instead of
            // runtime subclasses, so no lazy loading can fire when the list is serialized or the
            // context is gone; the flag stays off for every later query on this context.
            db.Configuration.ProxyCreationEnabled = false;

            // The stored procedure does the filtering; ToList runs it at once, so the caller gets
            // a finished list that can be enumerated many times instead of a one-pass procedure
            // result.
            List<csp_bit_Expediente_Result> lista = db.csp_bit_Expediente(idNumExpediente).ToList();

            return lista;
        }

        /// <summary>
        /// Trae Bitacora de Movimientos de la Ubicacion de un Expediente
        /// </summary>
        /// <param name="idNumExpediente"></param>
        /// <returns></returns>
        public List<csp_bit_ExpedienteUbicacion_Result> getBitacoraUbicacion(int idNumExpediente)
        {
            db.Configuration.ProxyCreationEnabled = false;

            // Same pattern as the expediente log but through the location log procedure; an
            // expediente with no moves yields an empty list, never null, because ToList always
            // returns a list.
            List<csp_bit_ExpedienteUbicacion_Result> lista = db.csp_bit_ExpedienteUbicacion(idNumExpediente).ToList();

            return lista;
        }

        /// <summary>
        /// Lista de los Estados Procesales
        /// </summary>
        /// <returns></returns>
        public List<EstadoProcesal> GetEstadoProcesal(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            List<EstadoProcesal> lista;
            // Zero works as "no filter": GetEstadoProcesal() returns every row, while
            // GetEstadoProcesal(4) returns only rows whose id is 4, or an empty list if none has
            // it. Select(e => e) is an identity projection and leaves the rows unchanged.
            if (id == 0)
                lista = db.EstadoProcesal.Select(e => e).ToList();
            else
                lista = db.EstadoProcesal.Where(e => e.id == id).ToList();

            return lista;
        }

        /// <summary>
        /// Lista de las Ubicaciones
        /// </summary>
        /// <returns></returns>
        public List<Ubicacion> GetUbicacion(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            List<Ubicacion> lista;
            // Same zero-means-all rule as GetEstadoProcesal: a nonzero id narrows the list to
            // matching rows, and an unknown id returns an empty list.
            if (id == 0)
                lista = db.Ubicacion.Select(e => e).ToList();
            else
                lista = db.Ubicacion.Where(u => u.id == id).ToList();

            return lista;
        }


        /// <summary>
        /// Records a new procedural state for the expediente and, for some states, also files a
        /// matching promoción. Returns 0 when only the log row was added or the promoción for that
        /// etapa already existed, and the new promoción id when one is created. Returns -1 when the
        /// log save fails and nothing follows, or when the promoción step fails. fechaN is used
        /// only for state 3, as the date handed to AgregarAudiencia.
        /// </summary>
        public int ActualizarEstadoProcesal(int idNumExpediente, int idEstado, int idUsuario, DateTime fechaN)
        {
            int res = 0;
            Bit_ExpedienteEdoProcesal edoProc = new Bit_ExpedienteEdoProcesal();
            edoProc.Activo = true;
            edoProc.FechaAlta = DateTime.Now;
            edoProc.idEstadoProcesal = idEstado;
            edoProc.idExpediente = idNumExpediente;
            edoProc.IdUsuarioAlta = idUsuario;
            try
            {
                // The log row is saved on its own before any promoción work, so a state that needs
                // no promoción still leaves its log entry; a failure here is caught, sets -1, and
                // the method still goes on to the promoción step.
                db.Bit_ExpedienteEdoProcesal.Add(edoProc);
                db.SaveChanges();
                res = 0;
            }
            catch (Exception e)
            {
                res = -1;
            }

            #region Agregar a Promocion
            // Only these nine state ids lead to a promoción, and each maps to one etapa below, for
            // example 3 → 6, 9 → 15, 7 → 16 and 16 → 28; any other state ends after the log insert
            // with that step's result.
            if (idEstado == 3 || idEstado == 7 || idEstado == 9 || idEstado == 11 || idEstado == 12 || idEstado == 13 || idEstado == 14 || idEstado == 15 || idEstado == 16)
            {
                Promociones promocion = new Promociones();
                int idParte = 1;
                int Etapa = 0;
                // Each if tests a different idEstado, and together they cover exactly the nine ids
                // in the outer condition, so exactly one of them assigns Etapa and the starting 0
                // never survives inside this block.
                if (idEstado == 3)
                    Etapa = 6;
                if (idEstado == 9)
                    Etapa = 15;
                if (idEstado == 7)
                    Etapa = 16;
                if (idEstado == 11)
                    Etapa = 18;
                if (idEstado == 12)
                    Etapa = 19;
                if (idEstado == 13)
                    Etapa = 25;
                if (idEstado == 14)
                    Etapa = 26;
                if (idEstado == 15)
                    Etapa = 27;
                if (idEstado == 16)
                    Etapa = 28;

                int idActor = 0;
                // Looks for an existing promoción with idParte 3 for this expediente and etapa;
                // when one exists nothing is added and the result keeps the log step's value.
                // Example: state 12 sent twice for expediente 500 creates the etapa 19 promoción
                // only the first time.
                List<Promociones> lista = db.Promociones.Where(a => a.idNumExpediente == idNumExpediente && a.idParte == 3 && a.idEtapaProcesal == Etapa).ToList();
                if (lista.Count == 0)
                {
                    try
                    {
                        // The new promoción is entered with idParte 3 and no actor or authority,
                        // and all four dates take the current time.
                        promocion.Activo = true;
                        promocion.idNumExpediente = idNumExpediente;
                        promocion.FechaAlta = DateTime.Now;
                        promocion.FechaEnvioSala = DateTime.Now;
                        promocion.FechaRececionSala = DateTime.Now;
                        promocion.FechaRecepcion = DateTime.Now;
                        promocion.idParte = 3;
                        promocion.idEtapaProcesal = Etapa;
                        promocion.idActor = null;
                        promocion.idAutoridad = null;
                        promocion.PersonaEntrego = "SECRETARIO DE ACUERDOS";
                        db.Promociones.Add(promocion);
                        // Saving before the hearing call is what gives promocion.id the key
                        // assigned on insert, which AgregarAudiencia receives as its first
                        // argument and which becomes the method's result.
                        db.SaveChanges();
                        // Only state 3 (etapa 6) also schedules a hearing with fechaN; if that
                        // call throws, the catch turns the result into -1 even though the
                        // promoción is already saved.
                        if (idEstado == 3)
                            AgregarAudiencia(promocion.id, fechaN, idUsuario, null);
                        res = promocion.id;
                    }
                    catch (Exception e)
                    {
                        res = -1;
                    }
                }
            }
            #endregion

            return res;
        }

        /// <summary>
        /// Actualiza la Ubicacion Fisica de un Expediente
        /// </summary>
        /// <param name="idNumExpediente"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="idUsuario"></param>
        public bool ActualizarUbicacionFisica(int idNumExpediente, int idUbicacion, int idUsuario)
        {
            // Each call appends a new location row instead of editing an existing one, so earlier
            // location rows stay in place; true means the save succeeded, and false means an
            // exception was caught and swallowed.
            bool res = false;
            ExpedienteUbicacion eu = new ExpedienteUbicacion();
            eu.Activo = true;
            eu.FechaAlta = DateTime.Now;
            eu.idExpediente = idNumExpediente;
            eu.idUbicacion = idUbicacion;
            eu.IdUsuarioAlta = idUsuario;
            try
            {
                db.ExpedienteUbicacion.Add(eu);
                db.SaveChanges();
                res = true;
            }
            catch (Exception e)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Cuaderno de Inejecucion
        /// </summary>
        /// <param name="cuaderno"></param>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        public int AgregarCuadernoInejecucion(CuadernoInejecucion cuaderno, int idUsuario)
        {
            // The caller's object gets its Activo, FechaAlta and IdUsuarioAlta overwritten and is
            // saved as given; the id read back after SaveChanges is the key the insert assigned.
            // With no try/catch, a database error reaches the caller as an exception rather than
            // as a sentinel value.
            int res = 0;

            cuaderno.Activo = true;
            cuaderno.FechaAlta = DateTime.Now;
            cuaderno.IdUsuarioAlta = idUsuario;

            db.CuadernoInejecucion.Add(cuaderno);
            db.SaveChanges();

            res = cuaderno.id;
            return res;
        }

        /// <summary>
        /// Cuaderno de Ejecucion
        /// </summary>
        /// <param name="cuaderno"></param>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        public int AgregarCuadernoEjecucion(CuadernoEjecucion cuaderno, int idUsuario)
        {
            // Same stamping and save as AgregarCuadernoInejecucion, applied to the ejecución
            // cuaderno; errors propagate to the caller.
            int res = 0;

            cuaderno.Activo = true;
            cuaderno.FechaAlta = DateTime.Now;
            cuaderno.IdUsuarioAlta = idUsuario;

            db.CuadernoEjecucion.Add(cuaderno);
            db.SaveChanges();

            res = cuaderno.id;
            return res;
        }

        /// <summary>
        /// Cuaderno de Acumulacion
        /// </summary>
        /// <param name="cuaderno"></param>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        public int AgregarCuadernoAcumulacion(CuadernoAcumulacion cuaderno, int idUsuario)
        {
            // Same pattern for the acumulación cuaderno: any audit values the caller set are
            // replaced before the insert, and the new id is returned.
            int res = 0;

            cuaderno.Activo = true;
            cuaderno.FechaAlta = DateTime.Now;
            cuaderno.IdUsuarioAlta = idUsuario;

            db.CuadernoAcumulacion.Add(cuaderno);
            db.SaveChanges();

            res = cuaderno.id;
            return res;
        }

        /// <summary>
        /// Cuaderno de Incidente por Notificacion
        /// </summary>
        /// <param name="cuaderno"></param>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        public int AgregarCuadernoIncidenteNotif(CuadernoIncidenteNotif cuaderno, int idUsuario)
        {
            // Same pattern for the notification incident cuaderno; the returned id is read only
            // after SaveChanges has completed.
            int res = 0;

            cuaderno.Activo = true;
            cuaderno.FechaAlta = DateTime.Now;
            cuaderno.IdUsuarioAlta = idUsuario;

            db.CuadernoIncidenteNotif.Add(cuaderno);
            db.SaveChanges();

            res = cuaderno.id;
            return res;
        }

        /// <summary>
        /// Cuaderno de Incidente de Interrupcion
        /// </summary>
        /// <param name="cuaderno"></param>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        public int AgregarCuadernoIncidenteInter(CuadernoIncidenteInterrup cuaderno, int idUsuario)
        {
            // Same pattern for the interruption incident cuaderno, saved through the
            // CuadernoIncidenteInterrup set.
            int res = 0;

            cuaderno.Activo = true;
            cuaderno.FechaAlta = DateTime.Now;
            cuaderno.IdUsuarioAlta = idUsuario;

            db.CuadernoIncidenteInterrup.Add(cuaderno);
            db.SaveChanges();

            res = cuaderno.id;
            return res;
        }

        /// <summary>
        /// Permite Agregar un Oficio
        /// </summary>
        /// <param name="libro"></param>
        /// <returns></returns>
        public bool AgregarOficio(LibroOficios libro)
        {
            // Unlike the cuaderno methods, the oficio is saved with whatever Activo and FechaAlta
            // the caller set, and a failure returns false instead of throwing.
            bool res = false;
            try
            {
                db.LibroOficios.Add(libro);
                db.SaveChanges();
                res = true;
            }
            catch (Exception e)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Lista de Actuarios por Sala
        /// </summary>
        /// <param name="idSala"></param>
        /// <returns></returns>
        public List<Usuarios> GetActuarios(int idSala)
        {
            db.Configuration.ProxyCreationEnabled = false;
            // Keeps users whose area equals idSala, whose role id is 12 and whose Activo is true,
            // so inactive users of the sala are left out.
            List<Usuarios> lista = db.Usuarios.Where(u => u.idArea == idSala && u.idRol == 12L && u.Activo == true).ToList();
            return lista;
        }

        public List<csp_Audiencias_Result> GetAudiencias(int idAnexo)
        {
            db.Configuration.ProxyCreationEnabled = false;
            // idAnexo goes straight to the procedure, which does all the selection.
            List<csp_Audiencias_Result> lista = db.csp_Audiencias(idAnexo).ToList();
            return lista;
        }

        /// <summary>
        /// Lista de Proyectistas por Sala
        /// </summary>
        /// <param name="idSala"></param>
        /// <returns></returns>
        public List<Usuarios> GetProyectistas(int idSala)
        {
            db.Configuration.ProxyCreationEnabled = false;
            // Same filter shape as GetActuarios, but with role id 2.
            List<Usuarios> lista = db.Usuarios.Where(u => u.idRol == 2L && u.idArea == idSala && u.Activo == true).ToList();
            return lista;
        }

        /// <summary>
        /// Trare Listado de Expedientes con reasignaciones
        /// </summary>
        /// <returns></returns>
        public List<csp_ListareasignacionExpediente_Result> GetReasignaciones(int? idNumExpediente = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            // A null idNumExpediente is passed to the procedure unchanged, so the procedure
            // decides what a null selects.
            List<csp_ListareasignacionExpediente_Result> res = db.csp_ListareasignacionExpediente(idNumExpediente).ToList();

            return res;
        }

        /// <summary>
        /// Lista de los Expedientes por Fecha y ID
        /// </summary>
        /// <param name="FechaI"></param>
        /// <param name="FechaF"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<csp_Lista_Expediente_Fecha_Result> GetExpedienteIniciadosFecha(DateTime FechaI, DateTime FechaF, int? id = null)
        {
            // The dates and the optional id go to the procedure as given; this method does not
            // change the proxy setting.
            List<csp_Lista_Expediente_Fecha_Result> lista = db.csp_Lista_Expediente_Fecha(FechaI, FechaF, id).ToList();
            return lista;
        }

        /// <summary>
        /// Lista de los Expedientes por ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<csp_Lista_Expediente_Result> GetExpedienteIniciados(int? id = null)
        {
            List<csp_Lista_Expediente_Result> lista = db.csp_Lista_Expediente(id).ToList();
            return lista;
        }

        /// <summary>
        /// Bitacora de Mesa del expediente
        /// </summary>
        /// <param name="idExpediente"></param>
        /// <returns></returns>
        public List<BitacoraMesa> GetBitacoraMesa(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = false;
            // Filters only on idExpediente, so rows come back whether they are active or not.
            List<BitacoraMesa> lista = db.BitacoraMesa.Where(b => b.idExpediente == idExpediente).ToList();
            return lista;
        }

        //INICIO Agregar Domicilios

        [HttpPost]
        public ActionResult AgregarDomicilioAutoridad(int idAutoridad, string Domicilio, string Correo, int idUsuario)
        {
            // Shows the pattern the address actions share: look up the parent first and report a
            // missing one without saving; otherwise insert inside a try, so any failure comes back
            // as Correcto false with the exception attached.
            Resultado res = new Resultado();
            Autoridad aut = db.Autoridad.Where(a => a.Id == idAutoridad).FirstOrDefault();
            if (aut == null)
            {
                res.Correcto = false;
                res.Mensaje = "La autoridad no existe";
            }else
            {
                AutoridadDomicilio aDom = new AutoridadDomicilio();
                try
                {
                    // Only the user who logged in (Sentencias/Login keeps the id in the session) adds an address in his name.
                    if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                    // A session mismatch throws before any field is set, and the catch reports it
                    // with the generic insert message, so the JSON caller sees it only through
                    // Excepcion.
                    aDom.Activo = true;
                    aDom.Correo = Correo;
                    aDom.Domicilio = Domicilio;
                    aDom.FechaAlta = DateTime.Now;
                    aDom.idAutoridad = idAutoridad;
                    aDom.IdUsuarioAlta = idUsuario;
                    db.AutoridadDomicilio.Add(aDom);
                    db.SaveChanges();
                    res.Correcto = true;
                }catch(Exception ex)
                {
                    res.Correcto = false;
                    res.Excepcion = ex;
                    res.Mensaje = "No se pudo insertar el domicilio";

                }
            }

            

            return Json(res, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AgregarDomicilioTercero(int idTercero, string Domicilio, string Correo, int idUsuario)
        {
            Resultado res = new Resultado();
            TerceroPerjudicado ter = db.TerceroPerjudicado.Where(t => t.id == idTercero).FirstOrDefault();
            if (ter == null)
            {
                res.Correcto = false;
                res.Mensaje = "El tercero perjudicado no existe";
            }
            else
            {
                TerceroDomicilio aDom = new TerceroDomicilio();
                try
                {
                    // Same session check as the authority address; Convert.ToInt64 turns a missing
                    // session value into 0, so the check fails for any nonzero idUsuario and
                    // nothing is saved.
                    if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                    aDom.Activo = true;
                    aDom.Domicilio = Domicilio;
                    // The tercero address entity stores the e-mail in CorreoE, while the authority
                    // and presunto responsable addresses use Correo.
                    aDom.CorreoE = Correo;
                    aDom.FechaAlta = DateTime.Now;
                    aDom.idTercero = idTercero;
                    aDom.IdUsuarioAlta = idUsuario;
                    db.TerceroDomicilio.Add(aDom);
                    db.SaveChanges();
                    res.Correcto = true;
                }catch(Exception ex)
                {
                    res.Correcto = false;
                    res.Mensaje = "No se pudo insertar el domimcilio";
                    res.Excepcion = ex;
                }
            }



            return Json(res, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AgregarDomicilioActor(int idActor, string Domicilio, string Correo, int idUsuario)
        {
            Resultado res = new Resultado();
            Actor actor = db.Actor.Where(a => a.Id == idActor).FirstOrDefault();
            if (actor == null)
            {
                res.Correcto = false;
                res.Mensaje = "El actor no existe";
            }
            else
            {
                ActorDomicilio aDom = new ActorDomicilio();
                try
                {
                    // Same session check; the lookup above has already proved the actor exists, so
                    // a failure here is either the session mismatch or the insert itself.
                    if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                    aDom.Activo = true;
                    aDom.Domicilio = Domicilio;
                    aDom.CorreoE = Correo;
                    aDom.FechaAlta = DateTime.Now;
                    aDom.idActor = idActor;
                    aDom.IdUsuarioAlta = idUsuario;
                    db.ActorDomicilio.Add(aDom);
                    db.SaveChanges();
                    res.Correcto = true;
                }catch(Exception ex)
                {
                    res.Correcto = false;
                    res.Mensaje = "No se pudo insertar el domimcilio";
                    res.Excepcion = ex;
                }
            }

        

            return Json(res, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates or updates the boletín synthesis for one party of an acuerdo. idTipoParte
        /// chooses the column that idParte is matched against and stored in: 1 actor, 2 autoridad,
        /// 3 tercero; the entity's own idParte column holds the type. Example: (10, 2, 40, "texto",
        /// 7) looks for acuerdo 10, type 2 and idAutoridad 40. If that row is absent it inserts
        /// one; otherwise it replaces Sintesis and records user 7 as the modifier. Without
        /// [HttpPost], any verb reaches it.
        /// </summary>
        public ActionResult AgregarSintesisBoletin(int idAcuerdo, int idTipoParte, int idParte, string Sintesis, int idUsuario)
        {
            Resultado res = new Resultado();
            try
            {
                BoletinJurisdiccional bol = new BoletinJurisdiccional();
                switch (idTipoParte)
                {
                    case 1:
                        bol = db.BoletinJurisdiccional.Where(bo => bo.idAcuerdo == idAcuerdo && bo.idParte == idTipoParte
                                && bo.idActor == idParte).FirstOrDefault();
                        break;
                    case 2:
                        bol = db.BoletinJurisdiccional.Where(bo => bo.idAcuerdo == idAcuerdo && bo.idParte == idTipoParte
                                && bo.idAutoridad == idParte).FirstOrDefault();
                        break;
                    case 3:
                        bol = db.BoletinJurisdiccional.Where(bo => bo.idAcuerdo == idAcuerdo && bo.idParte == idTipoParte
                                && bo.idTercero == idParte).FirstOrDefault();
                        break;
                }
                // FirstOrDefault returns null when no row matches, which is what sends the call
                // down the insert path.
                if (bol == null)
                {
                    bol = new BoletinJurisdiccional();
                    bol.Activo = true;
                    bol.idAcuerdo = idAcuerdo;
                    bol.FechaAlta = DateTime.Now;
                    bol.FechaBoletin = DateTime.Now;
                    bol.idParte = idTipoParte;
                    switch (idTipoParte)
                    {
                        case 1:
                            bol.idActor = idParte;
                            break;
                        case 2:
                            bol.idAutoridad = idParte;
                            break;
                        case 3:
                            bol.idTercero = idParte;
                            break;
                    }
                    bol.Sintesis = Sintesis;
                    bol.IdUsuarioAlta = idUsuario;
                    db.BoletinJurisdiccional.Add(bol);
                    db.SaveChanges();
                    res.Correcto = true;
                }
                else
                {
                    // The row found above is tracked by the context, so setting its properties and
                    // calling SaveChanges updates it in place; FechaAlta and FechaBoletin keep
                    // their first values.
                    bol.FechaModificacion = DateTime.Now;
                    bol.Sintesis = Sintesis;
                    bol.IdUsuarioModificacion = idUsuario;
                    db.SaveChanges();
                    res.Correcto = true;
                }
            }catch (Exception e)
            {
                // Unlike the address actions, the exception's own message is returned as Mensaje.
                res.Correcto = false;
                res.Excepcion = e;
                res.Mensaje = e.Message;
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AgregarDomicilioPresuntoResponsable(int idPresuntoResponsable, string Domicilio, string Correo, int idUsuario)
        {
            Resultado res = new Resultado();
            // Same lookup, session check and insert pattern as AgregarDomicilioAutoridad, for a
            // presunto responsable.
            PresuntoResponsable pR = db.PresuntoResponsable.Where(p => p.id == idPresuntoResponsable).FirstOrDefault();
            if (pR == null)
            {
                res.Correcto = false;
                res.Mensaje = "El Presunto Responsable no existe";
            }
            else
            {
                PresuntoResponsableDomicilio pRD = new PresuntoResponsableDomicilio();
                try
                {
                    if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                    pRD.Activo = true;
                    pRD.Correo = Correo;
                    pRD.Domicilio = Domicilio;
                    pRD.FechaAlta = DateTime.Now;
                    pRD.idPresuntoResponsable = idPresuntoResponsable;
                    pRD.IdUsuarioAlta = idUsuario;
                    db.PresuntoResponsableDomicilio.Add(pRD);
                    db.SaveChanges();
                    res.Correcto = true;
                }
                catch (Exception ex)
                {
                    res.Correcto = false;
                    res.Excepcion = ex;
                    res.Mensaje = "No se pudo agregar el domicilio";

                }
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AgregarDomicilioAutoridadSubstanciadora(int idAutoridadSubstanciadora, string Domicilio, string Correo, int idUsuario)
        {
            Resultado res = new Resultado();
            // The parent is looked up in the AutoridadSustanciadora set, and its id is stored on
            // the address row as idAutoridadSubstanciadora.
            AutoridadSustanciadora aS = db.AutoridadSustanciadora.Where(a => a.id == idAutoridadSubstanciadora).FirstOrDefault();
            if (aS == null)
            {
                res.Correcto = false;
                res.Mensaje = "La autoridad Substanciadora no existe";
            }
            else
            {
                AutoridadSubstanciadoraDomicilio aSD = new AutoridadSubstanciadoraDomicilio();
                try
                {
                    if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                    aSD.Activo = true;
                    aSD.Correo = Correo;
                    aSD.Domicilio = Domicilio;
                    aSD.FechaAlta = DateTime.Now;
                    aSD.idAutoridadSubstanciadora = idAutoridadSubstanciadora;
                    aSD.IdUsuarioAlta = idUsuario;
                    db.AutoridadSubstanciadoraDomicilio.Add(aSD);
                    db.SaveChanges();
                    res.Correcto = true;
                }
                catch (Exception ex)
                {
                    res.Correcto = false;
                    res.Excepcion = ex;
                    res.Mensaje = "No se pudo agregar el domicilio";

                }
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }
        //FIN Agregar Domicilios




    }
}
