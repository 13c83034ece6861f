/*
 * Registers new expedientes and their parties through the db context and answers with a JSON
 * Resultado. CapturaExpedienteOfi and CapturaExpediente compose the expediente number and refuse
 * it when a stored number already starts with the same prefix. They then insert the row, stamp
 * actors, authorities and terceros with the new id for the Guardar helpers, and set estado
 * procesal and ubicación física to 1. Their appeal branch chains inserts in which each saved row's
 * generated id feeds the next. AsignarExpediente instead fills an expediente obtained through
 * asignarSala and asignarMesa, then returns GenerarAcuse's result.
 */
using Oware.Util;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// The appeal chain runs only when toca is non-empty, and it is filled with fixed
        /// placeholder texts. lstActor and lstAutoridad are iterated without null checks. Any
        /// exception is caught and reported through Resultado. Each SaveChanges commits on its own,
        /// so rows saved before a failing step stay in the database.
        /// </summary>
        public ActionResult CapturaExpedienteOfi(List<Actor> lstActor, List<ExpedienteAutoridad> lstAutoridad, Expediente exp, List<TerceroPerjudicado> lstTerceros, string toca, int idUsuario)
        {
            Resultado result = new Resultado();
            try
            {
                int? Year;
                string Clav;
                Expediente expe;
                int idSala;
                string Num;
                int idPromo;

                string NumExpediente = "";
                // Year stays null when FechaRadicacion is null, and a null int? prints as an empty
                // string, so the number gets an empty year segment, e.g. "12//3a-".
                Year = exp.FechaRadicacion?.Year;
                Clav = db.Mesa.Where(m => m.NumMesa == exp.idMesa).Select(m => m.Prefijo).FirstOrDefault();
                // Consecutivo 12 and idSala 3 give the prefix "12/" + year + "/3a-"; the mesa
                // prefix is appended only after the duplicate check.
                NumExpediente += exp.Consecutivo + "/" + Year.ToString() + "/" + exp.idSala + "a-";
                // Because the match is StartsWith on the prefix, an existing expediente with the
                // same consecutivo, year and sala counts as a duplicate whatever its mesa prefix.
                expe = db.Expediente.Where(e => e.numExpediente.StartsWith(NumExpediente)).FirstOrDefault();
                if (expe != null)
                {
                    result.Correcto = false;
                    result.Mensaje = "El expediente ya se encuentra dado de alta: " + expe.numExpediente;
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    // Clav is null when no Mesa has NumMesa equal to exp.idMesa; concatenating
                    // null adds nothing, so the number then ends in "a-".
                    NumExpediente += Clav;
                    exp.numExpediente = NumExpediente;
                    exp.idUsuarioAlta = idUsuario;
                    db.Expediente.Add(exp);
                    // The insert must be saved before exp.id is read, because the database
                    // generates the key and it is filled in on save; every child row below needs
                    // it.
                    db.SaveChanges();
                    int idExpediente = exp.id;

                    // Parties only get the new id here; they are persisted later by
                    // GuardarActores, GuardarAutoridadExpediente and GuardarTerceros.
                    foreach (var item in lstActor)
                    {
                        item.Activo = true;
                        item.FechaAlta = DateTime.Now;
                        item.idExpediente = idExpediente;
                        item.IdUsuarioAlta = idUsuario;

                    }

                    foreach (var item in lstAutoridad)
                    {
                        item.idExpediente = idExpediente;
                    }

                    if (lstTerceros != null)
                    {
                        foreach (var item in lstTerceros)
                        {
                            item.Activo = true;
                            item.FechaAlta = DateTime.Now;
                            item.idExpediente = idExpediente;
                            item.IdUsuarioAlta = idUsuario;

                        }
                    }
                    expe = new Expediente();
                    // The row is read back to take its stored idSala, which picks the secretario
                    // in the appeal branch.
                    expe = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();
                    Num = expe.numExpediente;
                    idSala = expe.idSala;

                    //Guardar Actores
                    GuardarActores(idExpediente, lstActor);
                    GuardarAutoridadExpediente(idExpediente, lstAutoridad);

                    // Opening promoción: parte 1, etapa procesal 1, delivered by "AUTO", received
                    // on the radicación date.
                    Promociones promocion = new Promociones();
                    promocion.idNumExpediente = idExpediente;
                    promocion.idParte = 1;
                    promocion.idEtapaProcesal = 1;
                    promocion.PersonaEntrego = "AUTO";

                    // FechaRadicacion.Value throws when the date is null; by then the expediente
                    // is already saved, and the exception ends up in Resultado.
                    promocion.FechaRecepcion = expe.FechaRadicacion.Value;
                    // GuardarPromociones returns the id that links the document row below to this
                    // promoción.
                    idPromo = GuardarPromociones(idExpediente, promocion, idUsuario);

                    // Only a database record is added for the promoción: RutaRemota is empty and
                    // no file is written.
                    DocumentosSent documento = new DocumentosSent();
                    documento.idPromocion = idPromo;
                    documento.IdUsuarioAgregado = 3;
                    documento.RutaRemota = "";
                    documento.idTipoDoc = 1;
                    documento.idAnexo = 1;
                    documento.FechaAregado = DateTime.Now;

                    db.DocumentosSent.Add(documento);
                    db.SaveChanges();

                    //Guardar Terceros
                    if (lstTerceros != null)
                    {
                        GuardarTerceros(idExpediente, lstTerceros);
                    }

                    //Actualizar Estado Procesal del expediente
                    ActualizarEstadoProcesal(idExpediente, 1, idUsuario, DateTime.Now);

                    //Actualizar Ubicacion fisica del expediente
                    ActualizarUbicacionFisica(idExpediente, 1, idUsuario);

                    // Order matters in this branch: each SaveChanges supplies the generated id
                    // that the next row references, so these inserts cannot be reordered or merged
                    // into one save.
                    if (!string.IsNullOrEmpty(toca))
                    {
                        Primera_Instancia inst = new Primera_Instancia();
                        inst.idExpediente = idExpediente;
                        inst.Sentido_Resolucion = 4;
                        inst.Puntos_Resolutivos = "PUNTOS";
                        inst.Criterios_Utilizados = "CRITERIOS";
                        inst.Otros_Criterios = "OTROS CRITERIOS";
                        inst.Sintesis = "SÍNTESIS";
                        int idSecretario = 0;
                        // Salas 1 to 4 map to fixed secretario ids; any other sala leaves
                        // Secretario_Edo at 0.
                        switch (idSala)
                        {
                            case (1):
                                idSecretario = 90;
                                break;

                            case (2):
                                idSecretario = 96;
                                break;

                            case (3):
                                idSecretario = 97;
                                break;

                            case (4):
                                idSecretario = 98;
                                break;
                        }

                        inst.Secretario_Edo = idSecretario;

                        inst.Impugnado = true;
                        inst.Revisionista = 1;
                        inst.Impugnado = true;
                        inst.FechaTurno = DateTime.Now;
                        inst.FechaTermino = DateTime.Now.AddDays(5);
                        inst.Fecha_Resolucion = DateTime.Now.AddDays(5);
                        inst.Fecha_impugando = DateTime.Now;
                        inst.Usuario_Ins = 4;
                        inst.Fecha_Ins = DateTime.Now;
                        db.Primera_Instancia.Add(inst);
                        db.SaveChanges();

                        // Converts the generated Primera_Instancia key to int for the
                        // Segunda_Instancia link.
                        int idPri = int.Parse(inst.id.ToString());

                        // Second promoción for the appeal: parte 3, etapa procesal 7, received and
                        // sent to sala now; its document below gets idTipoDoc 7.
                        Promociones promo = new Promociones();
                        promo.idNumExpediente = idExpediente;
                        promo.idParte = 3;
                        promo.idEtapaProcesal = 7;
                        promo.PersonaEntrego = "Proyectista de Sala";
                        promo.FechaRecepcion = DateTime.Now;
                        promo.Activo = true;
                        promo.FechaAlta = DateTime.Now;
                        promo.IdUsuarioAlta = 3;
                        promo.FechaEnvioSala = DateTime.Now;
                        promo.FechaRececionSala = DateTime.Now;
                        db.Promociones.Add(promo);
                        db.SaveChanges();

                        int IdPromoM = promo.id;

                        DocumentosSent doc = new DocumentosSent();
                        doc.idPromocion = IdPromoM;
                        doc.IdUsuarioAgregado = 3;
                        doc.RutaRemota = "";
                        doc.idTipoDoc = 7;
                        doc.FechaAregado = DateTime.Now;

                        db.DocumentosSent.Add(doc);
                        db.SaveChanges();

                        Segunda_Instancia segunda = new Segunda_Instancia();
                        segunda.idAreaPonete = 10;
                        // idNumExpediente receives the Primera_Instancia id, not the expediente
                        // id.
                        segunda.idNumExpediente = idPri;
                        segunda.idUsuario_Asigno = idUsuario;
                        segunda.Fecha_Asigno = DateTime.Now;
                        db.Segunda_Instancia.Add(segunda);
                        db.SaveChanges();

                        TOCAS toc = new TOCAS();
                        int idSegunda = int.Parse(segunda.id.ToString());
                        // The toca text comes straight from the request; the TOCAS row hangs off
                        // the Segunda_Instancia just saved.
                        toc.TOCA = toca;
                        toc.idSegunda = idSegunda;
                        toc.idParte = 3;
                        toc.Activo = true;
                        toc.FechaAlta = DateTime.Now;
                        toc.IdUsuarioAlta = idUsuario;
                        db.TOCAS.Add(toc);
                        db.SaveChanges();
                    }

                    // Correcto becomes true only after every save above has succeeded.
                    result.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
                result.Mensaje = ex.Message;
            }

            return Json(result, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Registers an expediente like CapturaExpedienteOfi, but without the opening AUTO
        /// promoción and document. The appeal branch runs when RecursoRevision is true, and it then
        /// needs toca, segunda and SentSegunda from the request. It also files SentSegunda as a PDF
        /// under ~/Expedientes.
        /// </summary>
        public ActionResult CapturaExpediente(List<Actor> lstActor, List<ExpedienteAutoridad> lstAutoridad, Expediente exp, List<TerceroPerjudicado> lstTerceros, bool RecursoRevision, TOCAS toca, Segunda_Instancia segunda, Base64File SentSegunda, int idUsuario)
        {
            Resultado result = new Resultado();
            try
            {
                int? Year;
                string Clav;
                Expediente expe;
                int idSala;
                string Num;

                string NumExpediente = "";
                Year = exp.FechaRadicacion?.Year;
                Clav = db.Mesa.Where(m => m.NumMesa == exp.idMesa).Select(m => m.Prefijo).FirstOrDefault();
                // Same prefix and duplicate rule as CapturaExpedienteOfi.
                NumExpediente += exp.Consecutivo + "/" + Year.ToString() + "/" + exp.idSala + "a-";
                expe = db.Expediente.Where(e => e.numExpediente.StartsWith(NumExpediente)).FirstOrDefault();
                if (expe != null)
                {
                    result.Correcto = false;
                    result.Mensaje = "El expediente ya se encuentra dado de alta: " + expe.numExpediente;
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    NumExpediente += Clav;
                    exp.numExpediente = NumExpediente;
                    exp.idUsuarioAlta = idUsuario;
                    db.Expediente.Add(exp);
                    db.SaveChanges();
                    int idExpediente = exp.id;

                    foreach (var item in lstActor)
                    {
                        item.Activo = true;
                        item.FechaAlta = DateTime.Now;
                        item.idExpediente = idExpediente;
                        item.IdUsuarioAlta = idUsuario;

                    }

                    foreach (var item in lstAutoridad)
                    {
                        item.idExpediente = idExpediente;
                    }

                    if (lstTerceros != null)
                    {
                        foreach (var item in lstTerceros)
                        {
                            item.Activo = true;
                            item.FechaAlta = DateTime.Now;
                            item.idExpediente = idExpediente;
                            item.IdUsuarioAlta = idUsuario;

                        }
                    }
                    expe = new Expediente();
                    expe = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();
                    Num = expe.numExpediente;
                    idSala = expe.idSala;

                    //Guardar Actores
                    GuardarActores(idExpediente, lstActor);
                    GuardarAutoridadExpediente(idExpediente, lstAutoridad);

                    //Guardar Terceros
                    if (lstTerceros != null)
                    {
                        GuardarTerceros(idExpediente, lstTerceros);
                    }

                    //Actualizar Estado Procesal del expediente
                    ActualizarEstadoProcesal(idExpediente, 1, idUsuario, DateTime.Now);

                    //Actualizar Ubicacion fisica del expediente
                    ActualizarUbicacionFisica(idExpediente, 1, idUsuario);

                    // RecursoRevision replaces the toca-string test used by CapturaExpedienteOfi;
                    // here toca and segunda arrive as whole objects.
                    if (RecursoRevision)
                    {
                        Primera_Instancia inst = new Primera_Instancia();
                        inst.idExpediente = idExpediente;
                        inst.Sentido_Resolucion = 4;
                        inst.Puntos_Resolutivos = "PUNTOS";
                        inst.Criterios_Utilizados = "CRITERIOS";
                        inst.Otros_Criterios = "OTROS CRITERIOS";
                        inst.Sintesis = "SÍNTESIS";
                        int idSecretario = 0;
                        switch (idSala)
                        {
                            case (1):
                                idSecretario = 90;
                                break;

                            case (2):
                                idSecretario = 96;
                                break;

                            case (3):
                                idSecretario = 97;
                                break;

                            case (4):
                                idSecretario = 98;
                                break;
                        }

                        inst.Secretario_Edo = idSecretario;

                        inst.Impugnado = true;
                        inst.Revisionista = 1;
                        inst.Impugnado = true;
                        inst.FechaTurno = DateTime.Now;
                        // Unlike CapturaExpedienteOfi, Fecha_Resolucion and Fecha_impugando are
                        // not set here.
                        inst.FechaTermino = DateTime.Now.AddDays(5);
                        inst.Usuario_Ins = 4;
                        inst.Fecha_Ins = DateTime.Now;
                        db.Primera_Instancia.Add(inst);
                        db.SaveChanges();

                        int idPri = int.Parse(inst.id.ToString());

                        Promociones promocion = new Promociones();
                        promocion.idNumExpediente = idExpediente;
                        promocion.idParte = 3;
                        promocion.idEtapaProcesal = 7;
                        promocion.PersonaEntrego = "Proyectista de Sala";
                        promocion.FechaRecepcion = DateTime.Now;
                        promocion.Activo = true;
                        promocion.FechaAlta = DateTime.Now;
                        promocion.IdUsuarioAlta = 3;
                        promocion.FechaEnvioSala = DateTime.Now;
                        promocion.FechaRececionSala = DateTime.Now;
                        db.Promociones.Add(promocion);
                        db.SaveChanges();

                        int IdPromoM = promocion.id;

                        DocumentosSent doc = new DocumentosSent();
                        doc.idPromocion = IdPromoM;
                        doc.IdUsuarioAgregado = 3;
                        doc.RutaRemota = "";
                        doc.idTipoDoc = 7;
                        doc.FechaAregado = DateTime.Now;

                        db.DocumentosSent.Add(doc);
                        db.SaveChanges();

                        // Only these three fields are overwritten; everything else on segunda,
                        // such as idAreaPonete, is kept as sent by the caller.
                        segunda.idNumExpediente = idPri;
                        segunda.idUsuario_Asigno = idUsuario;
                        segunda.Fecha_Asigno = DateTime.Now;
                        db.Segunda_Instancia.Add(segunda);
                        db.SaveChanges();

                        int idSegunda = int.Parse(segunda.id.ToString());

                        // toca.TOCA and any other field not set below come from the request.
                        toca.idSegunda = idSegunda;
                        toca.idParte = 3;
                        toca.Activo = true;
                        toca.FechaAlta = DateTime.Now;
                        toca.IdUsuarioAlta = idUsuario;
                        db.TOCAS.Add(toca);
                        db.SaveChanges();

                        // A third promoción, etapa procesal 22, carries the uploaded file and is
                        // delivered in the name of the current user.
                        Promociones promo = new Promociones();
                        promo.Activo = true;
                        promo.idNumExpediente = idExpediente;
                        promo.FechaAlta = DateTime.Now;
                        promo.FechaEnvioSala = DateTime.Now;
                        promo.FechaRececionSala = DateTime.Now;
                        promo.FechaRecepcion = DateTime.Now;
                        promo.idParte = 3;
                        promo.idEtapaProcesal = 22;
                        promo.idActor = null;
                        promo.idAutoridad = null;
                        // FirstOrDefault yields null when idUsuario has no Usuarios row, so
                        // .Nombre throws and the whole call reports failure.
                        promo.PersonaEntrego = db.Usuarios.Where(us => us.id == idUsuario).FirstOrDefault().Nombre;
                        db.Promociones.Add(promo);
                        db.SaveChanges();
                        
                        // Each '/' in the number becomes '_' so that it forms one folder name;
                        // segments 12, year and 3a-P become folder 12_year_3a-P.
                        string Ruta = Server.MapPath("~/Expedientes/") + NumExpediente.Replace("/", "_");
                        ValidarRuta(Ruta);

                        // The file name is the folder name, an underscore, the Descrpcion of the
                        // first GetTipoDoc(3) entry and ".pdf"; if GetTipoDoc returns no entries,
                        // [0] throws.
                        string text = NumExpediente.Replace("/", "_") + "_" + GetTipoDoc(3)[0].Descrpcion + ".pdf";

                        // The doc object saved above is given new values for this record;
                        // RutaRemota holds the path relative to ~/Expedientes/.
                        doc.idPromocion = promo.id;
                        doc.IdUsuarioAgregado = idUsuario;
                        doc.RutaRemota = NumExpediente.Replace("/", "_") + "/" + text;
                        doc.idTipoDoc = 22;
                        doc.FechaAregado = DateTime.Now;

                        // The file is written to disk before its DocumentosSent row is saved, so a
                        // failing save leaves the file in place.
                        SentSegunda.Guardar(Ruta + "/" + text);
                        db.DocumentosSent.Add(doc);
                        db.SaveChanges();
                    }

                    result.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
                result.Mensaje = ex.Message;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Registers an expediente into an automatically assigned sala and mesa instead of
        /// composing a number. asignarMesa supplies an existing expediente, which is filled from
        /// exp; the parties, promoción and anexos are then saved and an acuse is returned. There is
        /// no try/catch, so any exception propagates to the caller.
        /// </summary>
        public ActionResult AsignarExpediente(DateTime Fecha, List<Actor> lstActor, List<ExpedienteAutoridad> lstAutoridad, List<Anexo> lstAnexos, Expediente exp, List<TerceroPerjudicado> lstTerceros, Promociones promocion, int idUsuario)
        {
            int Sala = int.Parse(asignarSala().ToString());
            // The rows are loaded with ToList before Max, so Max runs in memory; a sala with no
            // Asignacion rows makes Max throw InvalidOperationException.
            int Turno = db.Asignacion.Where(s => s.idSala == Sala).ToList().Max(mx => mx.Vuelta);
            // The return value is used as the expediente id and read back below, so it must name
            // an existing Expediente row.
            int idExpediente = asignarMesa(Sala, Fecha, Turno, exp.idActoImpugnado);
            Expediente expe;
            string numExpediente;
            int idPromocion;

            //Datos del Actor
            foreach (var item in lstActor)
            {
                item.Activo = true;
                item.FechaAlta = DateTime.Now;
                item.idExpediente = idExpediente;
                item.IdUsuarioAlta = idUsuario;
            }
            //Datos de la autoridad
            foreach (var item in lstAutoridad)
            {
                item.idExpediente = idExpediente;
            }

            if (lstTerceros != null)
            {
                foreach (var item in lstTerceros)
                {
                    item.Activo = true;
                    item.FechaAlta = DateTime.Now;
                    item.idExpediente = idExpediente;
                    item.IdUsuarioAlta = idUsuario;

                }
            }

            // Anexos get no promoción id here; GuardarAnexos receives it after GuardarPromociones
            // returns.
            foreach (var item in lstAnexos)
            {
                item.Activo = true;
                item.FechaAlta = DateTime.Now;
                item.IdUsuarioAlta = idUsuario;
            }

            expe = new Expediente();
            expe = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();
            numExpediente = expe.numExpediente;

            // Only these fields are copied from exp, and FechaRadicacion takes Fecha; the assigned
            // row keeps its stored number, sala and mesa.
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
            db.SaveChanges();

            //Guardar Actores
            GuardarActores(idExpediente, lstActor);
            GuardarAutoridadExpediente(idExpediente, lstAutoridad);

            // Recepción and radicación share the same Fecha.
            promocion.FechaRecepcion = Fecha;
            idPromocion = GuardarPromociones(idExpediente, promocion, idUsuario);
            GuardarAnexos(idPromocion, lstAnexos);

            //Guardar Terceros
            if (lstTerceros != null)
            {
                GuardarTerceros(idExpediente, lstTerceros);
            }

            //Actualizar Estado Procesal del expediente
            ActualizarEstadoProcesal(idExpediente, 1, idUsuario, DateTime.Now);

            //Actualizar Ubicacion fisica del expediente
            ActualizarUbicacionFisica(idExpediente, 1, idUsuario);
            // Generar Acuse
            var acuse = GenerarAcuse(idExpediente, numExpediente, 1, 1, idPromocion);

            // Returns GenerarAcuse's ActionResult for the new promoción, using the number read
            // from the assigned row before the updates.
            return acuse;
        }


    }
}
