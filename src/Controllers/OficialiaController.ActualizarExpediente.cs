/*
 * Updates an existing expediente and reconciles its child collections against lists posted by the
 * client; it also records a promocion with its anexos. Both update actions copy a fixed set of
 * fields onto the stored expediente. Then, for each child collection, they soft-delete active
 * stored rows missing from the posted list, and stamp posted rows that look new before passing
 * them to a Guardar helper. Each step commits with its own SaveChanges call on the controller's db
 * context, so a failure midway leaves earlier steps saved. RecibirAnexo inserts the promocion
 * first because its generated id is needed by the autoridad links and anexos, and ends by
 * returning the acuse from GenerarAcuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Returns JSON with Correcto false and a message when exp.id matches no stored expediente,
        /// otherwise Correcto true. Posted items are told apart by IdUsuarioAlta: a nonzero value
        /// marks an already stored row to keep active, and zero marks a new row to insert.
        /// </summary>
        public ActionResult ActualizarExpedientePRA(List<AutoridadSustanciadora> lstAutoridad, List<PresuntoResponsable> lstResponsable,
        List<Anexo> lstAnexos, Expediente exp, List<TerceroPerjudicado> lstTerceros, Promociones promocion, int idUsuario)
        {

            Oware.Util.Resultado result = new Oware.Util.Resultado();


            int idExpediente = exp.id;
            // Only the id is taken from the posted exp; the stored entity is loaded so the field
            // changes below are tracked by the context and written by SaveChanges.
            Expediente expediente = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();

            if (expediente == null)
            {
                result.Correcto = false;
                result.Mensaje = "El expediente no existe";
            }

            else
            {
                // Only these five fields are copied from the posted expediente; every other stored
                // column keeps its value.
                expediente.idTipoDemanda = exp.idTipoDemanda;
                expediente.idActoImpugnado = exp.idActoImpugnado;
                expediente.Suspension = exp.Suspension;
                expediente.PAcumulado = exp.PAcumulado;
                expediente.Observaciones = exp.Observaciones;

                expediente.FechaModificacion = DateTime.Now;
                expediente.IdUsuarioModificacion = idUsuario;

                db.SaveChanges();


                //AUTORIDAD SUSTANCIADORA
                List<AutoridadSustanciadora> lstAutDB = db.AutoridadSustanciadora.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                // Posted autoridades with a nonzero IdUsuarioAlta are taken as already stored, and
                // their ids are the ones that stay active.
                List<AutoridadSustanciadora> lstAct = lstAutoridad.Where(aut => aut.IdUsuarioAlta != 0).ToList();

                List<AutoridadSustanciadora> listEliminar = new List<AutoridadSustanciadora>();

                // Any active stored row whose id is absent from the kept list is marked for soft
                // deletion; for example, stored ids 3, 4 and 5 with kept ids 3 and 5 mark row 4.
                foreach (AutoridadSustanciadora a in lstAutDB)
                {
                    if (lstAct.Where(act => act.id == a.id).FirstOrDefault() == null)
                    {
                        listEliminar.Add(a);
                    }
                }

                foreach (AutoridadSustanciadora aut in listEliminar)
                {
                    // Rows are deactivated rather than removed, with the deleting user and time
                    // recorded, so they drop out of the Activo == true queries in later updates.
                    AutoridadSustanciadora act = lstAutDB.Where(au => au.id == aut.id).FirstOrDefault();
                    act.Activo = false;
                    act.FechaEliminacion = DateTime.Now;
                    act.IdUsuarioEliminacion = idUsuario;
                }

                // Commits the deactivations before the new rows are handed to
                // GuardarAutoridadSustanciadora.
                db.SaveChanges();

                // Posted rows with IdUsuarioAlta 0 are new; each is activated and stamped with
                // this expediente, the current user and the current time before saving.
                List<AutoridadSustanciadora> lstAutNuevas = lstAutoridad.Where(a => a.IdUsuarioAlta == 0).ToList();
                foreach (AutoridadSustanciadora a in lstAutNuevas)
                {
                    a.Activo = true;
                    a.FechaAlta = DateTime.Now;
                    a.idExpediente = idExpediente;
                    a.IdUsuarioAlta = idUsuario;
                }

                GuardarAutoridadSustanciadora(idExpediente, lstAutNuevas);

                //Presunto Responsable
                List<PresuntoResponsable> lstPresResponsable = db.PresuntoResponsable.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                // Presuntos responsables follow the same keep, deactivate and insert
                // reconciliation as the autoridades above, keyed by id.
                List<PresuntoResponsable> lstactPresuntoRes = lstResponsable.Where(act => act.IdUsuarioAlta != 0).ToList();
                List<PresuntoResponsable> lisPresuntoElimina = new List<PresuntoResponsable>();

                foreach (PresuntoResponsable a in lstPresResponsable)
                {
                    if (lstactPresuntoRes.Where(act => act.id == a.id).FirstOrDefault() == null)
                    {
                        lisPresuntoElimina.Add(a);
                    }
                }

                foreach (PresuntoResponsable resp in lisPresuntoElimina)
                {
                    PresuntoResponsable pre = lstPresResponsable.Where(act => act.id == resp.id).FirstOrDefault();
                    pre.Activo = false;
                    pre.FechaEliminacion = DateTime.Now;
                    pre.IdUsuarioEliminacion = idUsuario;
                }

                db.SaveChanges();
                List<PresuntoResponsable> lstpreResp = lstResponsable.Where(a => a.IdUsuarioAlta == 0).ToList();
                foreach (PresuntoResponsable a in lstpreResp)
                {
                    a.Activo = true;
                    a.FechaAlta = DateTime.Now;
                    a.idExpediente = idExpediente;
                    a.IdUsuarioAlta = idUsuario;
                }

                GuardarPresuntoResponsable(idExpediente, lstpreResp);
                //TERCEROS
                if (lstTerceros == null)
                {
                    // A null terceros list is treated as empty, which deactivates every active
                    // tercero of the expediente.
                    lstTerceros = new List<TerceroPerjudicado>();
                }
                List<TerceroPerjudicado> lstTerDB = db.TerceroPerjudicado.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                List<TerceroPerjudicado> lstTer = lstTerceros.Where(act => act.IdUsuarioAlta != 0).ToList();

                List<TerceroPerjudicado> listTerEliminar = new List<TerceroPerjudicado>();

                foreach (TerceroPerjudicado a in lstTerDB)
                {
                    if (lstTer.Where(act => act.id == a.id).FirstOrDefault() == null)
                    {
                        listTerEliminar.Add(a);
                    }
                }

                foreach (TerceroPerjudicado ter in listTerEliminar)
                {
                    TerceroPerjudicado act = lstTerDB.Where(t => t.id == ter.id).FirstOrDefault();
                    act.Activo = false;
                    act.FechaEliminacion = DateTime.Now;
                    act.IdUsuarioEliminacion = idUsuario;
                }

                db.SaveChanges();

                List<TerceroPerjudicado> lstTerNuevos = lstTerceros.Where(a => a.IdUsuarioAlta == 0).ToList();
                foreach (TerceroPerjudicado a in lstTerNuevos)
                {
                    a.Activo = true;
                    a.FechaAlta = DateTime.Now;
                    a.idExpediente = idExpediente;
                    a.IdUsuarioAlta = idUsuario;
                }

                GuardarTerceros(idExpediente, lstTerNuevos);

                //FIN TERCEROS

                result.Correcto = true;

            }

            // AllowGet lets the JSON result be returned to GET requests as well as POST.
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Follows the same flow as ActualizarExpedientePRA, but reconciles actores and expediente
        /// autoridades in place of autoridades sustanciadoras and presuntos responsables; returns
        /// the same Correcto/Mensaje JSON.
        /// </summary>
        public ActionResult ActualizarExpediente(List<Actor> lstActor, List<ExpedienteAutoridad> lstAutoridad,
            List<Anexo> lstAnexos, Expediente exp, List<TerceroPerjudicado> lstTerceros, Promociones promocion, int idUsuario)
        {

            Oware.Util.Resultado result = new Oware.Util.Resultado();


            int idExpediente = exp.id;
            Expediente expediente = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();

            if (expediente == null)
            {
                result.Correcto = false;
                result.Mensaje = "El expediente no existe";
            }

            else
            {
                expediente.idTipoDemanda = exp.idTipoDemanda;
                expediente.idActoImpugnado = exp.idActoImpugnado;
                expediente.Suspension = exp.Suspension;
                expediente.PAcumulado = exp.PAcumulado;
                expediente.Observaciones = exp.Observaciones;

                expediente.FechaModificacion = DateTime.Now;
                expediente.IdUsuarioModificacion = idUsuario;

                db.SaveChanges();


                //ACTORES
                List<Actor> lstActoDB = db.Actor.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                List<Actor> lstAct = lstActor.Where(act => act.IdUsuarioAlta != 0).ToList();

                List<Actor> lisActorEliminar = new List<Actor>();

                foreach (Actor a in lstActoDB)
                {
                    // Actor keys use the property Id rather than id.
                    if (lstAct.Where(act => act.Id == a.Id).FirstOrDefault() == null)
                    {
                        lisActorEliminar.Add(a);
                    }
                }

                foreach (Actor act in lisActorEliminar)
                {
                    Actor ac = lstActoDB.Where(x => x.Id == act.Id).FirstOrDefault();
                    ac.Activo = false;
                    ac.FechaEliminacion = DateTime.Now;
                    ac.IdUsuarioEliminacion = idUsuario;
                }

                db.SaveChanges();

                List<Actor> lstActNuevos = lstActor.Where(a => a.IdUsuarioAlta == 0).ToList();
                foreach (Actor a in lstActNuevos)
                {
                    a.Activo = true;
                    a.FechaAlta = DateTime.Now;
                    a.idExpediente = idExpediente;
                    a.IdUsuarioAlta = idUsuario;
                }

                GuardarActores(idExpediente, lstActNuevos);

                //Autoridad

                List<ExpedienteAutoridad> lstAutoridadDB = db.ExpedienteAutoridad.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                // Autoridades are matched differently from the other collections: stored rows are
                // compared by idAutoridad against only those posted entries whose id is 0.
                List<ExpedienteAutoridad> lstExpedienteAutoridad = lstAutoridad.Where(act => act.id == 0).ToList();
                List<ExpedienteAutoridad> lstEAutoridad = new List<ExpedienteAutoridad>();

                foreach (ExpedienteAutoridad a in lstAutoridadDB)
                {
                    // A stored row stays active only if some posted entry with id 0 has the same
                    // idAutoridad; for example, stored idAutoridad 5 and 7 with posted {id 0,
                    // idAutoridad 5} and {id 12, idAutoridad 7} deactivates the row for 7.
                    if (lstExpedienteAutoridad.Where(act => act.idAutoridad == a.idAutoridad).FirstOrDefault() == null)
                    {
                        lstEAutoridad.Add(a);
                    }
                }

                foreach (ExpedienteAutoridad act in lstEAutoridad)
                {
                    // The stored row is looked up again by its own id, which finds the same
                    // tracked instance already in the list.
                    ExpedienteAutoridad ac = lstAutoridadDB.Where(x => x.id == act.id).FirstOrDefault();
                    ac.Activo = false;
                    ac.FechaEliminacion = DateTime.Now;
                    ac.IdUsuarioEliminacion = idUsuario;
                }

                db.SaveChanges();

                // Posted entries with a nonzero id are set active, attached to the expediente and
                // passed to GuardarAutoridadExpediente; no alta user or date is stamped here. In
                // the example above only the entry with id 12 is passed on.
                List<ExpedienteAutoridad> lstAutGuardar = lstAutoridad.Where(a => a.id != 0).ToList();
                foreach (ExpedienteAutoridad a in lstAutGuardar)
                {
                    a.Activo = true;
                    a.idExpediente = idExpediente;

                }

                GuardarAutoridadExpediente(idExpediente, lstAutGuardar);

                //TERCEROS
                if (lstTerceros == null)
                {
                    lstTerceros = new List<TerceroPerjudicado>();
                }
                // Terceros are reconciled exactly as in ActualizarExpedientePRA, keyed by id with
                // IdUsuarioAlta separating stored from new entries.
                List<TerceroPerjudicado> lstTerDB = db.TerceroPerjudicado.Where(a => a.Activo == true && a.idExpediente == idExpediente).ToList();
                List<TerceroPerjudicado> lstTer = lstTerceros.Where(act => act.IdUsuarioAlta != 0).ToList();

                List<TerceroPerjudicado> listTerEliminar = new List<TerceroPerjudicado>();

                foreach (TerceroPerjudicado a in lstTerDB)
                {
                    if (lstTer.Where(act => act.id == a.id).FirstOrDefault() == null)
                    {
                        listTerEliminar.Add(a);
                    }
                }

                foreach (TerceroPerjudicado ter in listTerEliminar)
                {
                    TerceroPerjudicado act = lstTerDB.Where(t => t.id == ter.id).FirstOrDefault();
                    act.Activo = false;
                    act.FechaEliminacion = DateTime.Now;
                    act.IdUsuarioEliminacion = idUsuario;
                }

                db.SaveChanges();

                List<TerceroPerjudicado> lstTerNuevos = lstTerceros.Where(a => a.IdUsuarioAlta == 0).ToList();
                foreach (TerceroPerjudicado a in lstTerNuevos)
                {
                    a.Activo = true;
                    a.FechaAlta = DateTime.Now;
                    a.idExpediente = idExpediente;
                    a.IdUsuarioAlta = idUsuario;
                }

                GuardarTerceros(idExpediente, lstTerNuevos);

                //FIN TERCEROS

                result.Correcto = true;

            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Inserts the promocion, links autoridades to it when applicable, numbers and saves the
        /// posted anexos, then returns whatever GenerarAcuse produces for that promocion.
        /// </summary>
        public ActionResult RecibirAnexo(int idExpediente, List<Anexo> lstAnexos, Promociones promocion, int idUsuario, List<PromocionAutoridad> lstAutoridades = null)
        {
            // The expediente is loaded only to pass its numExpediente to GenerarAcuse at the end.
            Expediente exp = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();



            promocion.Activo = true;
            promocion.idNumExpediente = idExpediente;
            promocion.FechaAlta = DateTime.Now;
            promocion.IdUsuarioAlta = idUsuario;

            db.Promociones.Add(promocion);
            // Saved immediately so the database assigns promocion.id, which the autoridad links
            // and anexos below need.
            db.SaveChanges();
            int idPromocion = promocion.id;

            // Autoridad links are stored only when idParte equals 2 and a list was posted;
            // otherwise lstAutoridades is ignored.
            if (promocion.idParte == 2)
            {
                if (lstAutoridades != null)
                {
                    foreach (PromocionAutoridad auto in lstAutoridades)
                    {
                        auto.idPromocion = idPromocion;

                        db.PromocionAutoridad.Add(auto);
                    }

                    db.SaveChanges();
                }
            }

            // Reads the anexos already attached to this promocion so numbering continues after
            // them.
            List<Anexo> lstAnexosDB = db.Anexo.Where(a => a.idPromocion == idPromocion).ToList();
            int consecutivo = 0;
            // With no stored anexos the number starts at 1; otherwise it is one past the highest,
            // so stored consecutivos 1 and 3 give 4.
            if (lstAnexosDB.Count() == 0)
            {
                consecutivo = 1;
            }
            else
            {
                consecutivo = lstAnexosDB.Max(mx => mx.Consecutivo) + 1;
            }
            // Every anexo in this batch receives the same consecutivo, so three posted anexos with
            // consecutivo 1 all carry 1.
            foreach (Anexo a in lstAnexos)
            {
                a.Consecutivo = consecutivo;
                a.idPromocion = idPromocion;
                a.FechaAlta = DateTime.Now;
                a.IdUsuarioAlta = idUsuario;
            }

            GuardarAnexos(idPromocion, lstAnexos);

            //Se genera el acuse de anexo
            ActionResult resultado=GenerarAcuse(idExpediente, exp.numExpediente, promocion.idParte, promocion.idEtapaProcesal, idPromocion);
            return resultado;
        }
    }
}
