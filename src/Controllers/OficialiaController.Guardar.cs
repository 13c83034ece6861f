/*
 * Creates case files (Expediente) and saves the parties, filings, attachments, rulings and catalog
 * entries linked to them through the controller's shared db context. Actions return a Resultado
 * serialized as JSON, and helpers return a bool, an id or a Resultado. asignarMesa and
 * ReasignarExpedientes both build the case number from the yearly consecutive, the year, the room
 * and an optional act prefix from obtenerPrefijoActo; reassignment can also append a table prefix.
 * The Guardar helpers take the id of a saved case or filing, such as the ones asignarMesa and
 * GuardarPromociones return. agregarValidacionAcuerdo writes a copy of a ruling's PDF with a
 * validation link printed on its first page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;
using Oware.Util;
using Classes;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        #region Asignación de salas y mesas

        /// <summary>
        /// Inserts a new case file and returns the id the database assigns to it. The consecutive
        /// is the highest Consecutivo among that year's cases whose idTipoDemanda is not 4, plus
        /// one. For example, if that maximum is 41 and idSala is 3, the number becomes
        /// "42/&lt;year&gt;/3a", with the act prefix (if any) placed in front. Two concurrent calls
        /// can read the same maximum, because the read and the insert are not isolated from each
        /// other.
        /// </summary>
        public int asignarMesa(int idSala, DateTime Fecha, int Vuelta, Nullable<int> idActo)
        {
            Expediente objInsertar = new Expediente();
            // The window runs from 00:00:01 on Jan 1 to just before 23:59:59 on Dec 31, since the
            // upper bound is compared with <. Radications in the first second or the last second
            // of the year are left out of the maximum.
            DateTime fechaI = new DateTime(Fecha.Year, 1, 1, 0, 0, 1);
            DateTime fechaF = new DateTime(Fecha.Year, 12, 31, 23, 59, 59);
            List<Expediente> lstExp = db.Expediente.Where(e => e.idTipoDemanda != 4 && e.FechaRadicacion >= fechaI && e.FechaRadicacion < fechaF).ToList();
            int consecutivo = 1;
            // Max on an empty list throws, so the first case of a year keeps the default
            // consecutive of 1.
            if (lstExp.Count > 0)
            {
                consecutivo = lstExp.Max(z => z.Consecutivo) + 1;
            }
            int idExpediente = 0;
            string cAnio = Fecha.Year.ToString();
            string numExpediente = consecutivo + "/" + cAnio + "/" + idSala.ToString() + "a";
            objInsertar.FechaRadicacion = Fecha;
            objInsertar.Consecutivo = consecutivo;
            objInsertar.idSala = idSala;
            // The prefix is an empty string when idActo matches no act or the act has no Prefijo.
            objInsertar.numExpediente = obtenerPrefijoActo(idActo) + numExpediente;
            objInsertar.FechaAlta = DateTime.Now;
            db.Expediente.Add(objInsertar);
            db.SaveChanges();
            // The id is read only after SaveChanges, because the database fills it in on insert.
            idExpediente = objInsertar.id;
            return idExpediente;
        }

        /// <summary>
        /// Moves a case to another room and table, recomputes its number, and records the move as a
        /// Reasignar row. The case update and the log row are committed together. On success,
        /// Mensaje carries the new case number; on a missing case or an error, Correcto is false.
        /// </summary>
        public ActionResult ReasignarExpedientes(Reasignar reasignar)
        {
            Resultado resultado = new Resultado();
            Expediente exp = db.Expediente.Where(e => e.id == reasignar.idExpediente).FirstOrDefault();
            if (exp == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El número de expediente no existe";
            }
            else
            {
                try
                {
                    // Captures the current table before exp.idMesa is overwritten below, so the
                    // log row keeps the origin.
                    reasignar.idMesaOrigen = exp.idMesa;
                    int idSalaDestino = reasignar.idSalaDestino;
                    int numMesa = reasignar.idMesaDestino;
                    // idMesaDestino is matched against NumMesa, not against the table's id. When
                    // no table matches, the number is built without a table suffix.
                    Mesa mesa = db.Mesa.Where(l => l.NumMesa == numMesa).FirstOrDefault();
                    string nuevoNumExpediente = "";
                    // When FechaRadicacion is empty, anio is null and concatenates as nothing,
                    // giving a number such as "42//5a".
                    string anio = exp.FechaRadicacion.HasValue ? exp.FechaRadicacion.GetValueOrDefault().Year.ToString() : null;
                    if (mesa == null)
                    {
                        nuevoNumExpediente = obtenerPrefijoActo(exp.idActoImpugnado) + exp.Consecutivo + "/" + anio + "/" + idSalaDestino.ToString() + "a";
                    }
                    else
                    {
                        // With consecutive 42, destination room 5 and table prefix "B", this gives
                        // "42/<year>/5a-B", preceded by the act prefix.
                        nuevoNumExpediente = obtenerPrefijoActo(exp.idActoImpugnado) + exp.Consecutivo + "/" + anio + "/" + idSalaDestino.ToString() + "a" + "-" + mesa.Prefijo;
                    }
                    // The using block disposes db when it ends, so this action must not touch the
                    // context after the block.
                    using (db)
                    {
                        using (var dbContextTransaction = db.Database.BeginTransaction())
                        {
                            try
                            {
                                // The old number is stored in the log before exp.numExpediente is
                                // replaced two lines below.
                                reasignar.NumExpedienteOriginal = exp.numExpediente;
                                exp.idSala = reasignar.idSalaDestino;
                                exp.idMesa = numMesa;
                                exp.FechaModificacion = DateTime.Now;
                                exp.IdUsuarioModificacion = reasignar.idUsuarioAlta;
                                exp.numExpediente = nuevoNumExpediente;
                                db.Reasignar.Add(reasignar);
                                // A single SaveChanges writes both the case update and the new
                                // Reasignar row. If it throws, the rollback in the catch means
                                // neither change persists.
                                db.SaveChanges();
                                dbContextTransaction.Commit();
                                resultado.Correcto = true;
                                resultado.Mensaje = nuevoNumExpediente;
                            }
                            catch (Exception ex)
                            {
                                resultado.Correcto = false;
                                resultado.Mensaje = ex.Message;
                                resultado.Excepcion = ex;
                                dbContextTransaction.Rollback();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = ex.Message;
                    resultado.Excepcion = ex;
                }
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns the act's Prefijo followed by "/", for example "P/". It returns an empty string
        /// when no act is found or its prefix is null or empty, so callers can always concatenate
        /// the result.
        /// </summary>
        public string obtenerPrefijoActo(Nullable<int> idActo)
        {
            string prefijo = "";
            ActoImpugnado acto = db.ActoImpugnado.Where(p => p.Id == idActo).FirstOrDefault();
            if (acto != null && !String.IsNullOrEmpty(acto.Prefijo))
            {
                prefijo = acto.Prefijo + "/";
            }
            return prefijo;
        }
        #endregion

        /// <summary>
        /// Adds the list exactly as given and saves it in one SaveChanges, so each item must
        /// already carry its case link. Any exception is swallowed and reported only as false.
        /// </summary>
        public bool GuardarTerceros(int idExpediente, List<TerceroPerjudicado> lstTerceros)
        {
            TerceroPerjudicado objTercero = new TerceroPerjudicado();
            bool Correcto = false;
            try
            {
                db.TerceroPerjudicado.AddRange(lstTerceros);
                db.SaveChanges();
                Correcto = true;
            }
            catch (Exception ex)
            {
                Correcto = false;
            }
            return Correcto;
        }

        /// <summary>
        /// Copies each incoming actor into a new entity, forces Activo to true and links it to
        /// idExpediente. Only the listed fields are copied. All rows are saved in one SaveChanges,
        /// so a failure saves none of them and returns false.
        /// </summary>
        public bool GuardarActores(int idExpediente, List<Actor> lstActor)
        {
            Actor objActor = new Actor();
            bool Correcto = false;
            try
            {
                foreach (var item in lstActor)
                {
                    objActor.Activo = true;
                    objActor.idExpediente = idExpediente;
                    objActor.ApellidoMaterno = item.ApellidoMaterno;
                    objActor.ApellidoPaterno = item.ApellidoPaterno;
                    objActor.Domicilio = item.Domicilio;
                    objActor.FechaAlta = item.FechaAlta;
                    objActor.IdTipoPersona = item.IdTipoPersona;
                    objActor.IdUsuarioAlta = item.IdUsuarioAlta;
                    objActor.Nombre = item.Nombre;
                    objActor.RazonSocial = item.RazonSocial;
                    objActor.Telefono = item.Telefono;
                    db.Actor.Add(objActor);
                    // A fresh instance is needed on every pass, because adding the same tracked
                    // object again would not create another row.
                    objActor = new Actor();
                }
                db.SaveChanges();
                Correcto = true;
            }
            catch (Exception ex)
            {
                Correcto = false;
            }
            return Correcto;
        }

        /// <summary>
        /// Copies idAutoridad and idExpediente from each item, so the links follow the items and
        /// not the idExpediente parameter. All rows are saved in a single SaveChanges.
        /// </summary>
        public bool GuardarAutoridadExpediente(int idExpediente, List<ExpedienteAutoridad> lstAutoridades)
        {
            ExpedienteAutoridad objExpAutoridad = new ExpedienteAutoridad();
            bool Correcto = false;
            try
            {
                foreach (ExpedienteAutoridad item in lstAutoridades)
                {
                    objExpAutoridad.Activo = true;
                    objExpAutoridad.idAutoridad = item.idAutoridad;
                    objExpAutoridad.idExpediente = item.idExpediente;
                    db.ExpedienteAutoridad.Add(objExpAutoridad);
                    objExpAutoridad = new ExpedienteAutoridad();
                }
                db.SaveChanges();
                Correcto = true;
            }
            catch (Exception ex)
            {
                Correcto = false;
            }
            return Correcto;
        }

        /// <summary>
        /// Only stages the rows in the context. They reach the database on the next SaveChanges
        /// call on db, and the method returns true unless AddRange itself throws.
        /// </summary>
        public bool GuardarAutoridadSustanciadora(int idExpediente, List<AutoridadSustanciadora> lstAutoridad)
        {
            bool Correcto = false;
            try
            {
                db.AutoridadSustanciadora.AddRange(lstAutoridad);
                Correcto = true;
            }
            catch (Exception ex)
            {
                Correcto = false;
            }
            return Correcto;
        }

        /// <summary>
        /// Like GuardarAutoridadSustanciadora, this stages the rows without saving them; they are
        /// written on the next SaveChanges on db.
        /// </summary>
        public bool GuardarPresuntoResponsable(int idExpediente, List<PresuntoResponsable> lstResponsable)
        {
            bool Correcto = false;
            try
            {
                db.PresuntoResponsable.AddRange(lstResponsable);
                Correcto = true;
            }
            catch (Exception ex)
            {
                Correcto = false;
            }
            return Correcto;
        }

        /// <summary>
        /// Stamps the filing as active, links it to the case, records the user and current time,
        /// then saves it and returns the generated id. There is no catch here, so database errors
        /// propagate to the caller.
        /// </summary>
        public int GuardarPromociones(int idExpediente, Promociones promocion, int idUsuario)
        {
            int idpromocion = 0;
            promocion.Activo = true;
            promocion.idNumExpediente = idExpediente;
            promocion.FechaAlta = DateTime.Now;
            promocion.IdUsuarioAlta = idUsuario;
            db.Promociones.Add(promocion);
            db.SaveChanges();
            idpromocion = promocion.id;
            return idpromocion;
        }

        /// <summary>
        /// Every attachment saved in one call shares the same Consecutivo. The default is 1; the
        /// first item's Consecutivo is used when it is nonzero; but if the filing already has
        /// attachments, their maximum plus one wins. For example, existing maximum 2 gives every
        /// new attachment 3.
        /// </summary>
        public bool GuardarAnexos(int idPromocion, List<Anexo> lstAnexos)
        {
            bool Correcto = false;
            int consecutivo = 1;
            // Indexing the first item throws on an empty list, and this happens before the try, so
            // that exception reaches the caller instead of returning false.
            if (lstAnexos[0].Consecutivo != 0)
            {
                consecutivo = lstAnexos[0].Consecutivo;
            }
            List<Anexo> lstAnexosExp = db.Anexo.Where(a => a.idPromocion == idPromocion).ToList();
            if (lstAnexosExp.Count > 0)
            {
                consecutivo = lstAnexosExp.Max(z => z.Consecutivo) + 1;
            }
            Anexo anexo = new Anexo();
            try
            {
                foreach (Anexo item in lstAnexos)
                {
                    anexo.Activo = true;
                    anexo.idPromocion = idPromocion;
                    anexo.Cantidad = item.Cantidad;
                    anexo.FechaAlta = item.FechaAlta;
                    anexo.idTipoAnexo = item.idTipoAnexo;
                    anexo.Observaciones = item.Observaciones;
                    anexo.Consecutivo = consecutivo;

                    db.Anexo.Add(anexo);
                    // Saving inside the loop commits each attachment on its own. If a later item
                    // fails, the earlier ones stay saved, and the SaveChanges after the loop has
                    // nothing left to write.
                    db.SaveChanges();
                    anexo = new Anexo();
                }
                db.SaveChanges();
                Correcto = true;
            }
            catch (Exception e)
            {
                Correcto = false;
            }
            return Correcto;
        }
        /// <summary>
        /// Saves the ruling under the filing id passed as idAnexo and returns its new id in Objeto.
        /// It then sets NotifSalaS from RecursoRevision and saves a second time. Errors are
        /// returned in Excepcion, with Mensaje left empty.
        /// </summary>
        public Resultado GuardarAcuerdoDB(int idAnexo, Acuerdo acuerdo, int idUsuario)
        {
            
            var resultado = new Resultado();

            try
            {
                acuerdo.idPromocion = idAnexo;
                acuerdo.Activo = true;
                acuerdo.FechaAlta = DateTime.Now;
                acuerdo.IdUsuarioAlta = idUsuario;
                db.Acuerdo.Add(acuerdo);
                db.SaveChanges();
                resultado.Objeto = acuerdo.id;
                // This must run after the first SaveChanges, because RecursoRevision counts the
                // filing's rulings including the one just inserted. The flag becomes true only
                // when this is that filing's first ruling.
                if (RecursoRevision(idAnexo, int.Parse(resultado.Objeto.ToString())))
                {
                    acuerdo.NotifSalaS = true;
                }
                else
                {
                    acuerdo.NotifSalaS = false;
                }
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return resultado;
        }

        /// <summary>
        /// True only when the filing exists with idEtapaProcesal 12 and exactly one ruling is
        /// linked to it. A second ruling on the same filing makes it false.
        /// </summary>
        public bool RecursoRevision(int idAnexo, int idAcuerdo)
        {
            bool esRecurso = false;
            Promociones promocion = db.Promociones.Where(a => a.id == idAnexo && a.idEtapaProcesal == 12).FirstOrDefault();
            List<Acuerdo> lstAcuerdos = db.Acuerdo.Where(a => a.idPromocion == idAnexo).ToList();
            if (promocion != null && lstAcuerdos.Count == 1)
            {
                esRecurso = true;
            }
            return esRecurso;
        }

        /// <summary>
        /// Takes an app-relative PDF path and writes a sibling file whose name replaces ".pdf" with
        /// "_val.pdf", for example "docs/a.pdf" to "docs/a_val.pdf". It returns that new relative
        /// path. Replace changes every occurrence of ".pdf" in the path, including in folder names.
        /// </summary>
        public string agregarValidacionAcuerdo(string ruta, int idAcuerdo)
        {
            string pdfInicial = Server.MapPath("~/" + ruta);
            string pdfFinal = Server.MapPath("~/" + ruta.Replace(".pdf","_val.pdf"));
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdfInicial);
            // The new document starts with page 1's size including its rotation, so the first
            // output page matches the source page.
            iTextSharp.text.Rectangle size = reader.GetPageSizeWithRotation(1);
            iTextSharp.text.Document documento = new iTextSharp.text.Document(size);

            System.IO.FileStream fs = new System.IO.FileStream(pdfFinal, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(documento, fs);
            documento.Open();
            iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;

            iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
            cb.SetColorFill(iTextSharp.text.BaseColor.Black);
            cb.SetFontAndSize(bf, 8);
            cb.BeginText();
            // The link is the UrlValidacion app setting, then "/FirmaE/Validar?token=", then the
            // result of Encriptar applied to "token=2," followed by the ruling id.
            string validacion = System.Configuration.ConfigurationManager.AppSettings["UrlValidacion"] + "/FirmaE/Validar?token=" + Seguridad.Security.Encriptar("token=2," + idAcuerdo.ToString(), "DECRYPTION_KEY_PLACEHOLDER");
            // Prints in 8-point Helvetica bold, 30 points from the left edge and 30 points below
            // the top of page 1.
            cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, validacion, 30, size.Height - 30, 0);
            cb.EndText();

            iTextSharp.text.pdf.PdfImportedPage page1 = writer.GetImportedPage(reader, 1);
            // The imported page is drawn on the same direct content after the text, at the origin,
            // without scaling.
            cb.AddTemplate(page1, 0, 0);
            // Pages 2 onward are copied, each with its own size, and carry no validation text.
            for (int pagina = 2; pagina <= reader.NumberOfPages; pagina++)
            {
                documento.SetPageSize(reader.GetPageSizeWithRotation(pagina));
                documento.NewPage();
                cb.AddTemplate(writer.GetImportedPage(reader, pagina), 0, 0);
            }

            // The document is closed first so the writer can finish the output before the stream
            // is closed.
            documento.Close();
            fs.Close();
            writer.Close();
            reader.Close();
            return ruta.Replace(".pdf", "_val.pdf");
        }

        /// <summary>
        /// Texto de la certificación de un acuerdo, con los datos que da csp_AcuerdoCertificacion, la fecha
        /// de certificación y el nombre del usuario que certifica; null si el acuerdo no existe.
        /// </summary>
        public string Certificacion(int idAcuerdo, DateTime FechaCertificacion, int idUsuario)
        {
            csp_AcuerdoCertificacion_Result acuerdo = db.csp_AcuerdoCertificacion(idAcuerdo).FirstOrDefault();
            if (acuerdo == null)
                return null;
            Usuarios usuario = db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();
            // If the user is not found, the name and its trailing space are left out and the
            // sentence starts with "certifica".
            return "CERTIFICACIÓN. " + FechaCertificacion.ToString("dd/MM/yyyy") + ". " + (usuario == null ? "" : usuario.Nombre + " ")
                + "certifica que el acuerdo de fecha " + acuerdo.FechaAcuerdo.ToString("dd/MM/yyyy") + ", dictado por la " + acuerdo.Sala
                + " en el expediente " + acuerdo.numExpediente + ", promovido por " + acuerdo.Actores + " en contra de " + acuerdo.Autoridades
                + ", obra en los autos del mismo.";
        }

        /// <summary>
        /// Ruta is used as a filesystem path as given, not mapped from the app root. Any failure in
        /// CreateDirectory propagates; otherwise the method returns true, whether or not the folder
        /// already existed.
        /// </summary>
        public bool ValidarRuta(string Ruta)
        {
            if (!System.IO.Directory.Exists(Ruta))
            {
                System.IO.Directory.CreateDirectory(Ruta);
            }
            return true;
        }

        /// <summary>
        /// Adds and saves the ruling as received. On failure, Correcto is false and both the
        /// exception and its message are returned.
        /// </summary>
        public Resultado GuardarSetenciaInterlocutoria(SentenciaInterlocutoria sentencia)
        {
            Resultado resultado = new Resultado();
            try
            {
                db.SentenciaInterlocutoria.Add(sentencia);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                resultado.Mensaje = ex.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Adds and saves the amparo as received, reporting failure the same way as
        /// GuardarSetenciaInterlocutoria.
        /// </summary>
        private Resultado GuardarAmparoIndirecto(AmparoIndirecto amparo)
        {
            Resultado resultado = new Resultado();
            try
            {
                db.AmparoIndirecto.Add(amparo);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
                resultado.Mensaje = ex.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Adds an active catalog entry stamped with the user and current time. The following
        /// catalog actions follow the same pattern. On failure they fill Excepcion but not Mensaje.
        /// </summary>
        public ActionResult GuardarAdministracionPublica(string Descripcion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            AdministracionPublica administracionpublica = new AdministracionPublica();
            try
            {
                administracionpublica.Activo = true;
                administracionpublica.Descripcion = Descripcion;
                administracionpublica.FechaAlta = DateTime.Now;
                administracionpublica.IdUsuarioAlta = idUsuario;
                db.AdministracionPublica.Add(administracionpublica);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The new dependency is attached to the public administration identified by
        /// idAdministracion.
        /// </summary>
        public ActionResult GuardarDepedencia(string Descripcion, int idAdministracion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Dependencia dependencia = new Dependencia();
            try
            {
                dependencia.Activo = true;
                dependencia.Descripcion = Descripcion;
                dependencia.FechaAlta = DateTime.Now;
                dependencia.IdUsuarioAlta = idUsuario;
                dependencia.idAdministracion = idAdministracion;
                db.Dependencia.Add(dependencia);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The new authority is attached to the dependency identified by idDependencia.
        /// </summary>
        public ActionResult GuardarAutoridad(string Descripcion, int idDependencia, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Autoridad autoridad = new Autoridad();
            try
            {
                autoridad.Activo = true;
                autoridad.Descripcion = Descripcion;
                autoridad.FechaAlta = DateTime.Now;
                autoridad.IdDependencia = idDependencia;
                autoridad.IdUsuarioAlta = idUsuario;
                db.Autoridad.Add(autoridad);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarProcedencia(string Descripcion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            ProcedenciaExhorto procedencia = new ProcedenciaExhorto();
            try
            {
                procedencia.Activo = true;
                procedencia.Descripcion = Descripcion;
                procedencia.FechaAlta = DateTime.Now;
                procedencia.IdUsuarioAlta = idUsuario;
                db.ProcedenciaExhorto.Add(procedencia);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarTipoDocumento(string Descripcion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            TipoDocumentoCorrespondencia tipodocto = new TipoDocumentoCorrespondencia();
            try
            {
                tipodocto.Activo = true;
                tipodocto.Descripcion = Descripcion;
                tipodocto.FechaAlta = DateTime.Now;
                tipodocto.IdUsuarioAlta = idUsuario;
                db.TipoDocumentoCorrespondencia.Add(tipodocto);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Unlike the other catalogs, Areas gets the same text for Nombre and Nombre_Abreviado and
        /// no active flag, date or user.
        /// </summary>
        public ActionResult GuardarArea(string Descripcion, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Areas area = new Areas();
            try
            {
                area.Nombre = Descripcion;
                area.Nombre_Abreviado = Descripcion;
                db.Areas.Add(area);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Turns the bool result of AcumularExpediente into Correcto. No message or exception
        /// reaches the client.
        /// </summary>
        public ActionResult GenerarAcumularExpediente(int idNumExpedienteP, int idNumExpedienteA, int idUsuario)
        {
            Resultado resultado = new Resultado();
            var acumulado = AcumularExpediente(idNumExpedienteP, idNumExpedienteA, idUsuario);
            if (acumulado == true)
            {
                resultado.Correcto = true;
            }
            else
            {
                resultado.Correcto = false;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
       

        /// <summary>
        /// Routes by which ids are zero. idSala 0 with a positive idExpediente sends one case's
        /// attachments; both ids at 0 sends all of them. Any other combination, such as a nonzero
        /// idSala, calls nothing and returns Correcto at its default value.
        /// </summary>
        public ActionResult EnviarSala(DateTime fecha, int idExpediente = 0, int idSala = 0, string Etapa = "")
        {
            Resultado resultado = new Resultado();
            if(idSala==0 && idExpediente > 0)
            {
                resultado.Correcto = EnviarSalaAnexo(idExpediente, fecha, Etapa);
            }
            else
            {
                if (idSala == 0 && idExpediente == 0)
                {
                    resultado.Correcto = EnviarSalaAnexosTodos(fecha);
                }
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Correcto is whatever EnviarAcuerdo returns, and Objeto echoes the ruling id so the
        /// caller can tell which ruling the answer is about.
        /// </summary>
        public ActionResult EnviarActuaria(int idAcuerdo, DateTime FechaCert)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = EnviarAcuerdo(idAcuerdo, FechaCert);
            resultado.Objeto = idAcuerdo;
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        #region Actualizar Ubicacion y Estado
        /// <summary>
        /// Looks up the case by its number and delegates to ActualizarUbicacionFisica, returning
        /// that call's result in Objeto.
        /// </summary>
        public ActionResult ActualizarUbicacion(string NumExpediente, int idUbicacion,int idUsuario)
        {
            Resultado resultado = new Resultado();
            // A number containing a lowercase "y" is cut at its first "y" and trimmed, so
            // "42/<year>/5a y 43/<year>/5a" looks up only "42/<year>/5a".
            if(NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim(); 
            }
            Expediente exp = db.Expediente.Where(e => e.numExpediente == NumExpediente).FirstOrDefault();
            if (exp == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El número de expediente no existe";
            }
            else
            {
                try
                {
                    resultado.Objeto = ActualizarUbicacionFisica(exp.id, idUbicacion, idUsuario);
                    resultado.Correcto = true;
                }
                catch (Exception ex)
                {
                    resultado.Correcto = false;
                    resultado.Excepcion = ex;
                }
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same lookup as ActualizarUbicacion, including the cut at "y", but delegates to
        /// ActualizarEstadoProcesal with fechaN.
        /// </summary>
        public ActionResult ActualizarEstado(string NumExpediente, int idEstado, int idUsuario, DateTime fechaN)
        {
            Resultado resultado = new Resultado();
            if (NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }
            Expediente exp = db.Expediente.Where(e => e.numExpediente == NumExpediente).FirstOrDefault();
            if (exp == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "El número de expediente no existe";
            }
            else
            {
                try
                {
                    resultado.Objeto = ActualizarEstadoProcesal(exp.id, idEstado, idUsuario, fechaN);
                    resultado.Correcto = true;
                }
                catch (Exception ex)
                {
                    resultado.Correcto = false;
                    resultado.Excepcion = ex;
                }
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region diferir audiencia
        /// <summary>
        /// idAnexo identifies a filing (Promociones). Every hearing of that filing is marked
        /// inactive and saved, and then AgregarAudiencia adds the new hearing date.
        /// </summary>
        public ActionResult DiferirAudiencia(int idAnexo, DateTime FechaAudiencia, string Observaciones, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Promociones anexo = db.Promociones.Where(a => a.id == idAnexo).FirstOrDefault();
            if (anexo == null)
            {
                resultado.Correcto = false;
                resultado.Mensaje = "La audiencia no existe";
            }
            else
            {
                try
                {
                    List<Audiencia> audiencias = db.Audiencia.Where(a => a.idAnexo == idAnexo).ToList();
                    foreach (Audiencia item in audiencias)
                    {
                        item.Activo = false;
                    }
                    // The deactivation is saved before the new hearing is added. If
                    // AgregarAudiencia fails, the old hearings stay inactive.
                    db.SaveChanges();
                    resultado.Correcto = AgregarAudiencia(anexo.id, FechaAudiencia, idUsuario, Observaciones);
                }
                catch(Exception ex)
                {
                    resultado.Correcto = false;
                    // Only a fixed message is returned; the exception is not passed back.
                    resultado.Mensaje = "Ocurrió un error al diferir la audiencia";
                }
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        #endregion

        /// <summary>
        /// Records when a case is handed to a drafter. Proyectista is stored in Secretario_Edo, and
        /// the current time is stored as the insert date.
        /// </summary>
        public ActionResult AgregarPrimeraInstancia(int idExpediente, int Proyectista, DateTime FechaTurno, DateTime FechaTermino, int idusuario)
        {
            Resultado resultado = new Resultado();
            Primera_Instancia instancia = new Primera_Instancia();
            try
            {
                instancia.FechaTermino = FechaTermino;
                instancia.FechaTurno = FechaTurno;
                instancia.Fecha_Ins = DateTime.Now;
                instancia.idExpediente = idExpediente;
                instancia.Secretario_Edo = Proyectista;
                instancia.Usuario_Ins = idusuario;
                db.Primera_Instancia.Add(instancia);
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
    }
}
