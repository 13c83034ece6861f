/*
 * Serves the registry desk's JSON endpoints: looking up case files by number or id, saving
 * bulletin entries, correspondence and exhortos, and registering a new
 * administrative-responsibility case. Every lookup answers with a Resultado, where Correcto tells
 * success, Mensaje carries either the reason for refusal or, on success, the case id as text, and
 * Objeto holds the data. The save actions write through the shared db context, then pass the new
 * record's id to an acuse generator whose result becomes the response. AsignarExpedientePRA is the
 * longest path: a sala assigns the case first, the case row is filled and saved, then the related
 * rows, procedural state and physical location are written before the acuse is produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Oware.Util;
using System.Data.Entity.Migrations;
using System.Net.Http;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Web.SessionState;
using QRCoder;
using QRCodeGenerator = QRCoder.QRCodeGenerator;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Returns a case file's data to the secretary it is assigned to, checking in turn the
        /// session, the user, the case number, the stored-procedure row and the first-instance
        /// assignment. Each failed check stops the chain with its own Mensaje.
        /// </summary>
        public ActionResult ObtenerExpedienteProy(int idUsuario, string NumExpediente = "", string TOCA="")
        {
            Resultado resultado = new Resultado();
            // Only the user who logged in (Sentencias/Login keeps the id in the session) sees the cases turned to him.
            if (Convert.ToInt64(Session["idUsuario"]) != idUsuario)
                return Json(new Resultado { Correcto = false, Mensaje = "La sesión no es de este usuario" }, JsonRequestBehavior.AllowGet);
            // A combined number keeps only its first part, e.g. "123/2021/2a y 45/2021/2a" splits
            // at 'y' and becomes "123/2021/2a"; any 'y' in the text triggers the cut.
            if (NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }
            
            // Turning proxies off makes the queried entities plain objects, so Json can serialize
            // them without lazy-loading navigation properties.
            db.Configuration.ProxyCreationEnabled = false;
            var usuario = db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();
            if (usuario == null)
            {
                resultado.Mensaje = "Usuario incorrecto";
                resultado.Correcto = false;
            }
            else {
                var exptem = db.Expediente.Where(ex => ex.numExpediente == NumExpediente).FirstOrDefault();
                if (exptem == null)
                {
                    resultado.Mensaje = "El expediente no existe";
                    resultado.Correcto = false;
                }
                else {
                    csp_InformacionExpedienteProy_Result expediente = db.csp_InformacionExpedienteProy(exptem.id).FirstOrDefault();
                    if (expediente == null) {
                        resultado.Mensaje = "El expediente no existe";
                        resultado.Correcto = false;
                    }
                    else {
                        var primeraInstancia = db.Primera_Instancia.Where(p => p.idExpediente == exptem.id).FirstOrDefault();
                        if (primeraInstancia == null)
                        {
                            resultado.Mensaje = "El expediente no está asignado a primera instancia";
                            resultado.Correcto = false;
                        }
                        else {

                            // Only the state secretary recorded on the first-instance row may see
                            // the case; anyone else gets the refusal below even with a valid
                            // session.
                            if (primeraInstancia.Secretario_Edo == idUsuario)
                            {
                                // The client reads lstRes by position: [0] case information, [1]
                                // converted documents, [2] magistrates of the case's sala, and [3]
                                // second-instance rows only when there are any, so the list has
                                // three or four entries.
                                List<object> lstRes = new List<object>();
                                resultado.Correcto = true;
                                lstRes.Add(expediente);
                                long idaux = primeraInstancia.idExpediente;

                                // Documents belong to the case indirectly, through the promociones
                                // filed under it, so the join keeps those whose promotion points
                                // at this case id.
                                List<DocumentosSent> documentos = (from doc in db.DocumentosSent
                                                                                  join p in db.Promociones
                                                                                  on doc.idPromocion equals p.id
                                                                                  where p.idNumExpediente == idaux
                                                                                  select doc).ToList();

                                // Sorting by document type here fixes the order in which
                                // ConvertirDoc receives them.
                                documentos = documentos.OrderBy(s => s.idTipoDoc).ToList();

                                #region Proyecto
                                lstRes.Add(ConvertirDoc(documentos));
                                #endregion

                                #region Salas
                                List<Magistrados> salaM = db.Magistrados.Where(m => m.idArea == expediente.idSala).ToList();
                                lstRes.Add(salaM);
                                #endregion

                                #region Segunda Instancia
                                // Second-instance rows are keyed by the first-instance row's id,
                                // not by the case id.
                                var instanciaUnitaria = db.Segunda_Instancia.Where(s => s.idNumExpediente == primeraInstancia.id).ToList();
                                if (instanciaUnitaria.Count>0) {
                                    lstRes.Add(instanciaUnitaria);
                                }
                                #endregion

                                resultado.Objeto = lstRes;
                                resultado.Mensaje = exptem.id+"";
                                resultado.Correcto = true;
                            }
                            else
                            {
                                resultado.Mensaje = "El expediente no está asignado al usuario";
                                resultado.Correcto = false;
                            }
                        }
                    }
                }

            }


            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Checks that a case can receive accumulated cases: it must exist, have a procedure row,
        /// and not itself be accumulated under another principal case (idExpedientePrincipal set).
        /// </summary>
        public ActionResult ObtenerExpAcumulador(string NumExpediente)
        {

            Resultado resultado = new Resultado();
            // Same 'y' split as ObtenerExpedienteProy, so a combined number resolves to its first
            // case.
            if (NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }
            var expediente = db.Expediente.Where(ex => ex.numExpediente == NumExpediente).FirstOrDefault();
            if (expediente == null)
            {
                resultado.Mensaje = "El número de expediente no existe";
                resultado.Correcto = false;
            }
            else
            {
                csp_InformacionExpediente_Result exptemp = db.csp_InformacionExpediente(expediente.id).FirstOrDefault();
                if (exptemp == null)
                {
                    resultado.Mensaje = "El número de expediente no existe";
                    resultado.Correcto = false;
                }
                else {
                    if (expediente.idExpedientePrincipal != null) {
                        resultado.Mensaje = "El expediente al que intenta acumular cuenta con un expediente principal";
                        resultado.Correcto = false;
                    }
                    else {
                        resultado.Objeto = exptemp;
                        resultado.Mensaje = expediente.id + "";
                        resultado.Correcto = true;
                    }
                }
                
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks a case up by id; a missing case gives Correcto false with no Mensaje.
        /// </summary>
        public ActionResult ObtenerExpediente(int idExpediente)
        {

            Resultado resultado = new Resultado();
            
            var expediente = db.Expediente.Where(ex => ex.id == idExpediente).FirstOrDefault();
            if (expediente == null)
            {
                resultado.Correcto = false;
            }
            else
            {
                // Objeto is the procedure's first row or null, and Correcto is set true either
                // way.
                csp_InformacionExpediente_Result expedientetemp = db.csp_InformacionExpediente(expediente.id).FirstOrDefault();
                resultado.Mensaje = expediente.id + "";
                resultado.Objeto = expedientetemp;
                
                resultado.Correcto = true;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Finds the promotion behind an agreement by joining Acuerdo to Promociones on
        /// idPromocion; when no agreement matches, Objeto is null and Correcto is still true.
        /// </summary>
        public ActionResult ObtenerBoletin(int idAcuerdo)
        {
            Resultado resultado = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                Promociones promocion = (from a in db.Acuerdo
                                         join p in db.Promociones
                                         on a.idPromocion equals p.id                                       
                                         where a.id == idAcuerdo
                                         select p).FirstOrDefault();
                resultado.Correcto = true;
                resultado.Objeto = promocion;
            }
            catch(Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                resultado.Mensaje = ex.Message;
            }           

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A non-zero id updates the stored bulletin, copying only Sintesis and FechaBoletin and
        /// stamping the modification; id 0 inserts the posted bulletin as a new row.
        /// </summary>
        public ActionResult GuardarBoletin(BoletinJurisdiccional boletin, int idUsuario)
        {          
            if (boletin.id != 0)
            {
                BoletinJurisdiccional BoletinActual = db.BoletinJurisdiccional.Where(bo => bo.id == boletin.id).FirstOrDefault();
                BoletinActual.Sintesis = boletin.Sintesis;                
                BoletinActual.FechaBoletin = boletin.FechaBoletin;
                BoletinActual.FechaModificacion = DateTime.Now;
                BoletinActual.IdUsuarioModificacion = idUsuario;

            }
            else            
            {
                // New bulletins start active and not authorized for the web, and their
                // FechaBoletin is replaced with the current time whatever the client sent.
                boletin.Activo = true;
                boletin.AutorizadoWeb = false;
                boletin.FechaBoletin = DateTime.Now;
                boletin.FechaAlta = DateTime.Now;
                boletin.IdUsuarioAlta = idUsuario;

                db.BoletinJurisdiccional.Add(boletin);
            }
            
            Resultado resultado = new Resultado();
            try
            {
                // Saving inside the try turns a database failure into Correcto false with the
                // exception message, instead of an error page.
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                resultado.Mensaje = ex.Message;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarCorrespondencia(Correspondencia correspondencia, int idUsuario)
        {
            correspondencia.Activo = true;
            correspondencia.FechaAlta = DateTime.Now;
            correspondencia.IdUsuarioAlta = idUsuario;

            db.Correspondencia.Add(correspondencia);
            // SaveChanges fills correspondencia.id from the database, which the acuse needs.
            db.SaveChanges();
            int idcorrespondencia = correspondencia.id;
            return GenerarAcuseCorrespondencia(idcorrespondencia);
        }

        /// <summary>
        /// Registers an exhorto with the next running number and saves its annexes one by one, each
        /// numbered from 1 in list order, then returns the exhorto's acuse.
        /// </summary>
        public ActionResult GuardarExhorto(Exhorto exhorto, List<AnexoExhorto> lstAnexos, int idUsuario)
        {
            // The running number spans all exhortos: with a highest Consecutivo of 41 the new one
            // gets 42, and with none it gets 1.
            List<Exhorto> exhortos = db.Exhorto.Select(e => e).ToList();
            int consecutivo = 1;
            if (exhortos.Count > 0) {
                consecutivo = exhortos.Max(i => i.Consecutivo) + 1;
            }
            exhorto.FechaAlta = DateTime.Now;
            exhorto.Activo = true;
            exhorto.IdUsuarioAlta = idUsuario;
            exhorto.Consecutivo = consecutivo;
            db.Exhorto.Add(exhorto);
            // Saved before the annexes so exhorto.id exists for their idNumExhorto.
            db.SaveChanges();
            int idexhorto = exhorto.id;
            AnexoExhorto anexo = new AnexoExhorto();
            int consecutivoAnexo =1;
            // A null annex list is treated as empty, so an exhorto without annexes is still saved.
            foreach (var temp in lstAnexos ?? new List<AnexoExhorto>())
            {
                anexo.Activo = true;
                anexo.Cantidad = temp.Cantidad;
                anexo.Consecutivo = consecutivoAnexo;
                anexo.Copias = temp.Copias;
                anexo.FechaAnexo = temp.FechaAnexo;
                anexo.FechaAlta = DateTime.Now;
                anexo.idNumExhorto = idexhorto;
                anexo.idTipoAnexo = temp.idTipoAnexo;
                anexo.IdUsuarioAlta = idUsuario;
                anexo.Observaciones = temp.Observaciones;
                db.AnexoExhorto.Add(anexo);
                db.SaveChanges();
                // A fresh object per pass is needed because the one just added is now tracked by
                // the context; reusing it would change that row instead of adding another.
                anexo = new AnexoExhorto();
                consecutivoAnexo++;

            }
            return GenerarAcuseExhorto(idexhorto);
        }

        public ActionResult AsignarExpedientePRA(DateTime Fecha, 
            List<AutoridadSustanciadora> lstAutoridad, 
            List<PresuntoResponsable> lstResponsable, 
            List<Anexo> lstAnexos, 
            Expediente exp,
            List<TerceroPerjudicado> lstTerceros,
            Promociones promocion, 
            int idUsuario)
        {
            // Checked before the sala and the number are taken, so a refused filing leaves nothing behind.
            if (lstAutoridad == null || lstResponsable == null || lstAnexos == null)
                return Json(new Resultado { Correcto = false, Mensaje = "Faltan la autoridad, el presunto responsable o los anexos" }, JsonRequestBehavior.AllowGet);

            // asignarSalaPRA picks the sala from the challenged act and the filing date and yields
            // the id of the case row it creates; everything below hangs off that id.
            int idExpediente = asignarSalaPRA(exp.idActoImpugnado, Fecha);
            // These loops stamp audit fields and the case id on the posted objects only; the
            // Guardar* calls after the case is saved persist them.
            foreach (var autoridad in lstAutoridad)
            {
                autoridad.Activo = true;
                autoridad.FechaAlta = DateTime.Now;
                autoridad.idExpediente = idExpediente;
                autoridad.IdUsuarioAlta = idUsuario;

            }

            foreach (var resp in lstResponsable)
            {
                resp.Activo = true;
                resp.FechaAlta = DateTime.Now;
                resp.idExpediente = idExpediente;
                resp.IdUsuarioAlta = idUsuario;

            }
            if (lstTerceros != null)
            {
                foreach (var ter in lstTerceros)
                {
                    ter.Activo = true;
                    ter.FechaAlta = DateTime.Now;
                    ter.idExpediente = idExpediente;
                    ter.IdUsuarioAlta = idUsuario;

                }
            }
            // Annexes get no case id here because they attach to the promotion, whose id exists
            // only after GuardarPromociones.
            foreach (var anexo in lstAnexos)
            {
                anexo.Activo = true;
                anexo.FechaAlta = DateTime.Now;
                anexo.IdUsuarioAlta = idUsuario;

            }
            Expediente expe = new Expediente();
            expe = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();                     
            // The generated case number is kept for the acuse before the posted fields overwrite
            // the rest of the row.
            var expediente = expe.numExpediente;
            expe.Copias = exp.Copias;
            expe.DocumentosCopias = exp.DocumentosCopias;
            expe.DocumentosOriginal = exp.DocumentosOriginal;
            expe.FechaRadicacion = Fecha;
            expe.idActoImpugnado = exp.idActoImpugnado;
            expe.idProcedencia = exp.idProcedencia;
            expe.idTipoDemanda = exp.idTipoDemanda;
            expe.Observaciones = exp.Observaciones;
            expe.Suspension = exp.Suspension;
            expe.PAcumulado = exp.PAcumulado;
            expe.idUsuarioAlta = idUsuario;
            expe.Otros = exp.Otros;
            // The case fields are saved before any related rows are written.
            db.SaveChanges();

            GuardarPresuntoResponsable(idExpediente, lstResponsable);
            GuardarAutoridadSustanciadora(idExpediente,  lstAutoridad);
            // The promotion takes the filing date given for the case, not the time of entry.
            promocion.FechaRecepcion = Fecha;
            // The returned promotion id links the annexes below and is passed to GenerarAcuse.
            int idPromocion = GuardarPromociones(idExpediente, promocion, idUsuario);
            GuardarAnexos(idPromocion, lstAnexos);
            if (lstTerceros != null)
            {
                GuardarTerceros(idExpediente, lstTerceros);
            }
            // Procedural state and physical location are both set to 1 once all related rows
            // exist.
            ActualizarEstadoProcesal(idExpediente, 1, idUsuario,DateTime.Now);            
            ActualizarUbicacionFisica(idExpediente, 1, idUsuario);
            return GenerarAcuse(idExpediente, expediente, 1, 1, idPromocion);
        }

        /// <summary>
        /// Rebuilds a case number as "Consecutivo/year/sala" + "a" and reports whether a case with
        /// that number is stored; e.g. Consecutivo 15 and sala 2 give "15/&lt;year&gt;/2a". With no
        /// FechaRadicacion the year is null and concatenates as empty, giving "15//2a".
        /// </summary>
        public bool ExisteExpediente(Expediente exp) {

            int? year = exp.FechaRadicacion?.Date.Year;
            string strExpediente = exp.Consecutivo + "/" + year + "/" + exp.idSala + "a";
            var expediente = db.Expediente.Where(e => e.numExpediente == strExpediente).FirstOrDefault();
            if (expediente == null)
            {
                return false;
            }
            return true;
        }
    }
}
