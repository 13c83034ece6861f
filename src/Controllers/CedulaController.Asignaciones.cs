/*
 * Records the assignment stages of a case file and answers the lookups that display them. The save
 * actions create a first instance with its uploaded document, a second instance with its TOCA, the
 * projecting staff member and dates of a second instance, and an amparo with its document. The two
 * query actions gather search results, documents, magistrates, second-instance data and amparos
 * into one positional list. Every action opens its own SentenciasEntities context and reports
 * through a Resultado returned as JSON with GET allowed. Uploaded files go under
 * Server.MapPath("~/Expedientes/") in a folder named after the case number with "/" replaced by
 * "_", and GetTipoDoc supplies the type description used in the file name.
 */
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Oware.Util;
using QRCoder;
using Reexpediciones.Models;
using Spire.Doc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace Reexpediciones.Controllers {
    public partial class CedulaController : Controller {
        /// <summary>
        /// Registers an amparo against a first instance, then stores its PDF under the case's
        /// folder. Here idNumExpediente is a Primera_Instancia id, not a case id; it is saved as
        /// such on the amparo and then swapped for the case id before the promotion lookup.
        /// </summary>
        public ActionResult GuardarAsignacionAmparo(int idNumExpediente, string ExpAmp, DateTime FechaNotificacion, Base64File Doc, DateTime FechaTermino, int idOrgano, int idUsuario) {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Recurso_Amparo rec = new Recurso_Amparo();
            try
            {
                // The amparo and its document's row are kept together or not at all.
                using (var tx = db.Database.BeginTransaction()) {
                    rec.idNumExpediente = idNumExpediente;
                    rec.Cuaderno_Amparo = ExpAmp;
                    rec.Fecha_Notificacion = FechaNotificacion;
                    rec.Fecha_Termino = FechaTermino;
                    rec.idOrgano = idOrgano;
                    rec.idUsuario_Asigno = idUsuario;
                    rec.Fecha_Asigno = DateTime.Now;

                    db.Recurso_Amparo.Add(rec);
                    // This first save runs inside the transaction, so the amparo row is only kept
                    // if the commit below is reached.
                    db.SaveChanges();

                    // No matching first instance leaves pri null, and the next line throws; the
                    // catch then reports the error and the uncommitted transaction is rolled back
                    // on dispose.
                    Primera_Instancia pri = db.Primera_Instancia.Where(pi => pi.id == idNumExpediente).FirstOrDefault();
                    // From here on the parameter holds the case id, because promotions are keyed
                    // by case, not by first instance.
                    idNumExpediente = pri.idExpediente;

                    // The document hangs off the case's promotion with idEtapaProcesal 20; only
                    // the first match is used, and none makes p null, which throws just below.
                    Promociones p = db.Promociones.Where(x => x.idNumExpediente == idNumExpediente && x.idEtapaProcesal == 20).FirstOrDefault();

                    // A case number such as "123/2020" gives the folder "…/Expedientes/123_2020",
                    // since "/" would otherwise split the path.
                    string savepath = Server.MapPath("~/Expedientes/") + p.Expediente.numExpediente.Replace("/", "_");

                    ValidarRuta(savepath);

                    // The name is "<case>_<description of type 4>.pdf"; if type 4 does not exist,
                    // indexing the empty list throws and the request fails.
                    string filename = p.Expediente.numExpediente.Replace("/", "_") + "_" + GetTipoDoc(4)[0].Descrpcion + ".pdf";

                    DocumentosSent d = new DocumentosSent();

                    d.idPromocion = p.id;
                    d.IdUsuarioAgregado = idUsuario;
                    // The stored path is relative to the Expedientes folder, e.g.
                    // "123_2020/123_2020_<description>.pdf".
                    d.RutaRemota = p.Expediente.numExpediente.Replace("/", "_") + "/" + filename;
                    d.idTipoDoc = 29;
                    d.FechaAregado = DateTime.Now;

                    Doc.Guardar(savepath + "/" + filename);
                    db.DocumentosSent.Add(d);
                    db.SaveChanges();
                    // Commit happens only after both saves succeed; any earlier exception leaves
                    // the using block to dispose the transaction without committing.
                    tx.Commit();
                }

                r.Correcto = true;
            } catch (Exception e) {
                r.Correcto = false;
                r.Excepcion = e;
                r.Mensaje = e.Message;
            }

            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates a second instance for a first instance and attaches its TOCA, refusing a TOCA
        /// number already on record.
        /// </summary>
        public ActionResult GuardarSegundaInstancia(int idNumExpediente, String idAreaP, int MesaSalaSuperior, TOCAS TOCA, int idUsuario) {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Segunda_Instancia model = new Segunda_Instancia();
            //Guardar en segunda instancia
            try {
                //Validar si está repetido
                var tocaExistente=db.TOCAS.Where(toc => toc.TOCA==TOCA.TOCA).FirstOrDefault();

                if (tocaExistente != null) {
                    r.Correcto = false;
                    r.Mensaje = "El número de TOCA ya está asignado";
                } else {
                    model.idNumExpediente = idNumExpediente;
                    // A non-numeric area id throws a FormatException, which lands in the catch
                    // with no Mensaje set.
                    model.idAreaPonete = int.Parse(idAreaP.ToString());
                    model.idUsuario_Asigno = idUsuario;
                    model.Fecha_Asigno = DateTime.Now;
                    model.MesaSalaSuperior = MesaSalaSuperior;

                    db.Segunda_Instancia.Add(model);
                    // Saved without a transaction, so the generated key is available for the TOCA,
                    // and undoing it needs the explicit delete below.
                    db.SaveChanges();

                    // The generated key is converted to int through its text; a key beyond int
                    // range would throw and be caught.
                    int SegundaId = int.Parse(model.id.ToString());
                    TOCA.idSegunda = SegundaId;
                    if (GuardarTocaDB(TOCA, idUsuario)) {
                        r.Correcto = true;
                    } else {
                        // Without its TOCA the second instance is not kept.
                        db.Segunda_Instancia.Remove(model);
                        db.SaveChanges();
                        r.Correcto = false;
                        r.Mensaje = "No se pudo guardar el TOCA";
                    }
                }

            } catch (Exception e) {
                // Unlike the duplicate and TOCA-failure paths, an exception sets no Mensaje.
                r.Correcto = false;
                r.Excepcion = e;
                return Json(r, JsonRequestBehavior.AllowGet);
            }

            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Adds a TOCA to whatever second instance the caller's toca.idSegunda names, after the
        /// same exact-text duplicate check used when creating a second instance.
        /// </summary>
        public ActionResult GuardarTOCA(TOCAS toca, int idUsuario) {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();

            //Validar si está repetido
            try {
                var tocaExistente = db.TOCAS.Where(toc => toc.TOCA == toca.TOCA).FirstOrDefault();

                if (tocaExistente != null) {
                    r.Correcto = false;
                    r.Mensaje = "El número de TOCA ya está asignado";
                } else {
                    if (GuardarTocaDB(toca, idUsuario)) {
                        r.Correcto = true;
                    } else {
                        r.Correcto = false;
                        r.Mensaje = "No se pudo guardar el TOCA";
                    }
                }
            } catch (Exception e) {
                r.Correcto = false;
                r.Mensaje = "No se pudo guardar el TOCA";
                r.Excepcion = e;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fills in the proyectista and the turn and deadline dates of an existing second instance.
        /// The lookup runs outside the try, so a database failure there is not turned into a
        /// Resultado.
        /// </summary>
        public ActionResult GuardarSegundaInsProyPonente(int idSegInstancia, String idProyectista, DateTime FechaTurno, DateTime FechaTermino, int idUsuario) {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();

            //Guardar en segunda instancia
            var model = db.Segunda_Instancia.Where(s => s.id == idSegInstancia).FirstOrDefault();
            if (model == null) {
                r.Correcto = false;
                r.Mensaje = "La segunda instancia no existe";
            } else {
                try {
                    // A non-numeric id throws before any field changes, so nothing is saved in
                    // that case.
                    model.idProyectistaPronente = int.Parse(idProyectista.ToString());
                    model.FechaTurno = FechaTurno;
                    model.FechaTermino = FechaTermino;

                    // Only the three assigned fields change on the tracked entity, so only they
                    // are written.
                    db.SaveChanges();

                    r.Correcto = true;
                } catch (Exception e) {
                    r.Correcto = false;
                    r.Excepcion = e;
                    return Json(r, JsonRequestBehavior.AllowGet);
                }
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates the first-instance record for a case and stores its uploaded document, both
        /// inside one transaction. Unlike the amparo action, idExpediente here is already the case
        /// id.
        /// </summary>
        public ActionResult GuardarPrimeraSentecia(int idExpediente, String idSala, String Actor, String Autoridad, String Acto, String Tipo_Doc, Base64File Doc, String Sec_Edo, int id_usuario, DateTime FechaTurno, DateTime FechaTermino) {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Primera_Instancia model = new Primera_Instancia();
            DocumentosSent doc = new DocumentosSent();

            //Guardar en primera instancia
            try {
                using (var tx = db.Database.BeginTransaction()) {
                    model.idArea = int.Parse(idSala.ToString());
                    model.Actor = Actor;
                    model.Acto_Impugnado = Acto;
                    model.Autoridad = Autoridad;
                    model.idExpediente = idExpediente;
                    // Sec_Edo and Tipo_Doc must be numeric; a bad value throws inside the
                    // transaction and nothing is committed.
                    model.Secretario_Edo = int.Parse(Sec_Edo);
                    model.Usuario_Ins = id_usuario;
                    model.Fecha_Ins = DateTime.Now;
                    model.FechaTurno = FechaTurno;
                    model.FechaTermino = FechaTermino;

                    db.Primera_Instancia.Add(model);
                    db.SaveChanges();

                    //Guardar documento
                    Promociones p = db.Promociones.Where(x => x.idNumExpediente == idExpediente && x.idEtapaProcesal == 7).FirstOrDefault();

                    string savepath = Server.MapPath("~/Expedientes/") + p.Expediente.numExpediente.Replace("/", "_");

                    ValidarRuta(savepath);

                    // The file name uses the description of the chosen document type, and the same
                    // parsed id is recorded on the row below.
                    string filename = p.Expediente.numExpediente.Replace("/", "_") + "_" + GetTipoDoc(int.Parse(Tipo_Doc))[0].Descrpcion+".pdf";

                    doc.idPromocion = p.id;
                    doc.IdUsuarioAgregado = id_usuario;
                    doc.RutaRemota = p.Expediente.numExpediente.Replace("/", "_")+"/"+filename;
                    doc.idTipoDoc = int.Parse(Tipo_Doc);
                    doc.FechaAregado = DateTime.Now;

                    Doc.Guardar(savepath+"/"+filename);
                    db.DocumentosSent.Add(doc);
                    db.SaveChanges();
                    tx.Commit();
                }
            } catch (Exception e) {
                r.Correcto = false;
                r.Excepcion = e;
                return Json(r, JsonRequestBehavior.AllowGet);
            }

            // Success is only reported after the commit, since every failure returns from the
            // catch.
            r.Correcto = true;

            return Json(r, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Returns every document type when id is 0, otherwise the types with that id, which may be
        /// an empty list; callers that index [0] throw on an empty result. Disabling proxy creation
        /// yields plain entities without lazy loading, fit for JSON.
        /// </summary>
        public List<Tipo_Documento> GetTipoDoc(int id = 0) {
            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;

            List<Tipo_Documento> t = new List<Tipo_Documento>();

            if (id == 0) {
                t = db.Tipo_Documento.
                       Select(tipo => tipo).ToList();
            } else {
                t = db.Tipo_Documento.
                       Where(tipo => tipo.id==id).ToList();
            }

            return t;
        }

        /// <summary>
        /// Looks up a case for the amparo screen and returns a positional list: [0] search rows,
        /// [1] documents ordered by type, [2] the area's magistrates, then [3] the second instance
        /// and [4] amparos only when they exist. Only the first search row supplies the ids.
        /// </summary>
        public ActionResult ConultaExpedientesRecAmp(String Cadena) {
            Resultado resp = new Resultado();

            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;
            // The stored procedure runs on a second context, not on the proxy-free one used for
            // the queries below.
            List<csp_Buscar_Expediente_seg_recAmp_new_Result> result = new SentenciasEntities().csp_Buscar_Expediente_seg_recAmp_new(Cadena).ToList();

            if (result.Count > 0) {
                List<Object> Lista = new List<Object>();
                resp.Correcto = true;
                Lista.Add(result);
                // Second instances and amparos point at the first-instance id, while documents go
                // through promotions keyed by the case id.
                long idPrimeraInstancia = result[0].id;
                int idExpediente = result[0].idExpediente;
                // Documents are tied to the case through their promotion, so every document of
                // every promotion of the case is returned.
                var Documentos = db.DocumentosSent.Join(db.Promociones, doc => doc.idPromocion, p => p.id, (doc, p) => new { doc, p })
                                                  .Where(h => h.p.idNumExpediente == idExpediente)
                                                  .Select(h => h.doc)
                                                  .OrderBy(s => s.idTipoDoc)
                                                  .ToList();

                long idArea = result[0].idArea;
                Lista.Add(Documentos);

                List<Magistrados> magistrados = db.Magistrados.Where(m => m.idArea == idArea)
                                                       .ToList();
                Lista.Add(magistrados);
                List<Segunda_Instancia> Segunda_Instancia = db.Segunda_Instancia.Where(s => s.idNumExpediente == idPrimeraInstancia).ToList();

                // Amparos are looked up only inside this branch, so a case with no second instance
                // never returns them.
                if (Segunda_Instancia.Count > 0) {
                    String TOCAS = "";
                    int id = int.Parse(Segunda_Instancia[0].id.ToString());

                    var listaTocas = db.TOCAS.Where(t => t.idSegunda == id).ToList();
                    // The counter is reused to place separators: the second TOCA gets " y sus
                    // acumulados ", later ones ", ". For A, B, C the text is "A y sus acumulados
                    // B, C"; a single TOCA is just "A".
                    id = 0;
                    foreach (var item in listaTocas) {
                        if (id == 1) {
                            TOCAS += " y sus acumulados ";
                        } else if (id > 1) {
                            TOCAS += ", ";
                        }
                        TOCAS += item.TOCA;
                        id++;
                    }

                    Segunda_Instancia[0].TOCA = TOCAS;

                    // The related rows are cleared so the serialized instance carries only the
                    // joined text in TOCA.
                    Segunda_Instancia[0].TOCAS = null;

                    Lista.Add(Segunda_Instancia);

                    // Only the first second instance is enriched, while every amparo of the first
                    // instance is listed.
                    List<Recurso_Amparo> ListaRecAmp = db.Recurso_Amparo.Where(a => a.idNumExpediente == idPrimeraInstancia).ToList();
                    if (ListaRecAmp.Count>0) {
                        Lista.Add(ListaRecAmp);
                    }
                }

                resp.Objeto = Lista;
                resp.Mensaje = "1";
            } else {
                resp.Correcto = false;
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up a case for the review screen and returns [0] search rows, [1] documents, [2]
        /// magistrates and, when present, [3] the second instance. A case whose first row has no
        /// Impugnado value is rejected with a message.
        /// </summary>
        public ActionResult ConultaExpedientesRecRev(String Cadena) {
            Resultado resp = new Resultado();

            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;
            List<csp_Buscar_Expediente_new_Result> result = new SentenciasEntities().csp_Buscar_Expediente_new(Cadena).ToList();

            if (result.Count > 0) {
                //Validar si está impugnado
                if (result[0].Impugnado == null) {
                    resp.Correcto = false;
                    resp.Mensaje = "El expediente no está impugnado";
                } else {
                    List<Object> Lista = new List<Object>();
                    resp.Correcto = true;
                    Lista.Add(result);
                    long idaux = result[0].idExpediente;
                    var Documentos = db.DocumentosSent.Join(db.Promociones, doc => doc.idPromocion, p => p.id, (doc, p) => new { doc, p })
                                                  .Where(h => h.p.idNumExpediente == idaux)
                                                  .Select(h => h.doc)
                                                  .OrderBy(s => s.idTipoDoc)
                                                  .ToList();

                    int idArea = result[0].idSala;
                    Lista.Add(Documentos);

                    List<Magistrados> magistrados = db.Magistrados.Where(m => m.idArea == idArea)
                                                           .ToList();
                    Lista.Add(magistrados);
                    // idaux now switches from the case id to the first-instance id, which is what
                    // second instances reference.
                    idaux = result[0].id;
                    List<Segunda_Instancia> Segunda_Instancia = db.Segunda_Instancia.Where(s => s.idNumExpediente == idaux).ToList();
                    if (Segunda_Instancia.Count > 0) {
                        idaux = Segunda_Instancia[0].id;
                        db.Configuration.ProxyCreationEnabled = false;
                        var listaTocas = db.TOCAS.Where(t => t.idSegunda == idaux).ToList();

                        String TOCAS = "";
                        // With no TOCAs the text stays untouched; the guard also keeps the
                        // Substring below from running on an empty string.
                        if (listaTocas.Count > 0) {
                            int i = 1;
                            foreach (var item in listaTocas) {

                                // The connector goes before the second TOCA: " y su acumulado "
                                // when there are exactly two, " y sus acumulados " for more. One
                                // TOCA "A" gives "A, ", trimmed to "A".
                                if (i == 2) {
                                    if (listaTocas.Count > 2) {
                                    TOCAS += " y sus acumulados ";
                                    } else {
                                    TOCAS += " y su acumulado ";
                                    }
                                }

                                TOCAS += item.TOCA + ", ";
                                i++;
                            }
                            //Le quito la última coma
                            TOCAS = TOCAS.Substring(0, TOCAS.Length - 2);

                            Segunda_Instancia[0].TOCA = TOCAS;
                        }

                        
                        Segunda_Instancia[0].TOCAS = null;

                        Lista.Add(Segunda_Instancia);
                    }


                    resp.Objeto = Lista;
                    resp.Mensaje = "1";
                }

            } else {
                resp.Correcto = false;
            }
            return Json(resp, JsonRequestBehavior.AllowGet);
        }
    }
}
