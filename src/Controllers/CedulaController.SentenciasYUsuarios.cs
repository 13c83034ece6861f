/*
 * Handles the controller's sentencing and user-administration actions, each opening its own
 * SentenciasEntities context, with the actions answering through a Resultado serialized as JSON.
 * The sentence actions follow one chain: update the instance or amparo record, add a Promociones
 * row and save it so its id exists, write the uploaded file under a folder derived from the case
 * number, then add a DocumentosSent row pointing at that file; the two instance actions also add a
 * Bit_ExpedienteEdoProcesal row. Each step calls SaveChanges on its own, so a throw partway leaves
 * earlier rows stored. VersionPublicaSentencias masks text between "||" marks in a Word upload and
 * converts it to PDF, and the user actions list roles, deactivate users, create them and link
 * proyectistas.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DocumentFormat.OpenXml.Packaging;
using Oware.Util;
using Reexpediciones.Models;


namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        #region ALTA------------------------------------------------------------

        //GUARDAR SENTENCIA PERTENECIENTE A SEGUNDA INSTANCIA

        [HttpPost]
        public ActionResult AgregarSegundaInstancia(int idNumExpediente, string idSentido, string PuntosResolutivos, string Criterios, string Sintesis
            , HttpPostedFileBase archivo, DateTime FechaResolucion, string Aprobado, string votos, int idUsuario)
        {
            // Records a second-instance ruling for a case whose Primera_Instancia id is
            // idNumExpediente. The Segunda_Instancia row is matched on that same value in its
            // idNumExpediente column, and the Primera_Instancia row supplies the Expediente used
            // for the promotion, folder and state rows. Any exception, including a FormatException
            // from int.Parse on idSentido, Aprobado or votos, ends in Correcto false with the
            // exception attached.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Segunda_Instancia si = new Segunda_Instancia();
            DocumentosSent doc = new DocumentosSent();
         
            try
            {
                //OBTENER ARCHIVO

                if (Request.Files.Count > 0)
                {
                    // The bound archivo parameter is replaced by the first file of the request, so
                    // only Request.Files[0] is stored and any further files are ignored; with no
                    // files the action returns before touching the database.
                    var file = Request.Files;
                    archivo = file[0];
                }
                else
                {
                    result.Correcto = false;
                    result.Mensaje = "El archivo no se adjuntó";
                    return Json(result, JsonRequestBehavior.AllowGet);
                }

                //OBTENER SEGUNDA INSTANCIA
                si = db.Segunda_Instancia.Where(s => s.idNumExpediente == idNumExpediente).FirstOrDefault();
                if (si == null)
                {
                    // With no Segunda_Instancia row for the case, the response is Correcto false
                    // with no message and nothing is written.
                    result.Correcto = false;
                }
                else
                {
                    var pri = db.Primera_Instancia.Where(p => p.id == idNumExpediente).FirstOrDefault();

                    //GUARDAR SENTENCIA Y RESOLUTIVO
                    si.idSentidoResolucion2 = int.Parse(idSentido);
                    si.Puntos_Resolutivos = PuntosResolutivos;
                    si.Criterios_Utilizados = Criterios;
                    si.Sintesis = Sintesis;
                    si.Fecha_Resolucion = FechaResolucion;
                    si.Aprobado_Por = int.Parse(Aprobado);
                    si.Votos = int.Parse(votos);
                    // This first SaveChanges stores the ruling fields before the promotion and
                    // file steps, so they stay saved even if a later step throws.
                    db.SaveChanges();

                    //AGREGAR PROMOCION

                    Promociones pro = new Promociones();
                    pro.Activo = true;
                    // The promotion hangs off the expediente id taken from Primera_Instancia, not
                    // off idNumExpediente; party 3 and procedural stage 22 are fixed for this
                    // action.
                    pro.idNumExpediente = pri.idExpediente;
                    pro.FechaAlta = DateTime.Now;
                    pro.FechaEnvioSala = DateTime.Now;
                    pro.FechaRececionSala = DateTime.Now;
                    pro.FechaRecepcion = DateTime.Now;
                    pro.idParte = 3;
                    pro.idEtapaProcesal = 22;
                    pro.idActor = null;
                    pro.idAutoridad = null;
                    // The delivering person's name comes from the Usuarios row of idUsuario; for
                    // an unknown id, FirstOrDefault returns null, the .Nombre access throws and
                    // the catch runs after the ruling was already saved.
                    pro.PersonaEntrego = db.Usuarios.Where(us => us.id == idUsuario).FirstOrDefault().Nombre;
                    db.Promociones.Add(pro);
                    // Saving here makes the database assign pro.id, which doc.idPromocion needs
                    // below.
                    db.SaveChanges();
                    
     
                    //GUARDAR ARCHIVO
                    string rutaDocs = Server.MapPath("~/Docs/");
                    var partes = pri.Expediente.numExpediente.Split('/');
                    // Folder segments come from the case number. Example: "123/2020/3-A" splits on
                    // '/' into "123", "2020", "3-A"; the first character "3" is parsed and passed
                    // to ObtenerSalaStr; the text before the first '-' is "123/2020/3", which
                    // becomes "123_2020_3"; the result is "2020\<area
                    // name>\123_2020_3\Sentencias\". A number with fewer than three '/' parts or a
                    // non-digit start to the third part throws and is caught.
                    var rutaRelativa = partes[1] + @"\" + ObtenerSalaStr(Int32.Parse(partes[2].Substring(0, 1))) + @"\" + pri.Expediente.numExpediente.Split('-')[0].Replace("/", "_") + @"\" + @"Sentencias\";
                    var dir = rutaDocs + rutaRelativa;
                    // ValidarRuta is called on the full physical folder before the file is written
                    // into it.
                    ValidarRuta(dir);

                    // The file name is the whole case number with '/' turned into '_' plus the
                    // Descrpcion of the first entry from GetTipoDoc(3), e.g.
                    // "123_2020_3-A_<Descrpcion>.pdf"; RutaRemota keeps the path relative to
                    // ~/Docs/.
                    var NomDoc = pri.Expediente.numExpediente.Replace("/", "_") + "_" + GetTipoDoc(3)[0].Descrpcion + ".pdf";
                    doc.idPromocion = pro.id;
                    doc.IdUsuarioAgregado = idUsuario;
                    doc.RutaRemota = rutaRelativa + NomDoc;
                    doc.idTipoDoc = 22;
                    doc.FechaAregado = DateTime.Now;

                    //GUARDAR ARCHIVO
                    archivo.SaveAs(dir + "/" + NomDoc);
                    //DOCUMENTO
                    db.DocumentosSent.Add(doc);
                    // The document row is added only after SaveAs returns, so a failed write
                    // leaves no DocumentosSent row but does leave the promotion.
                    db.SaveChanges();

                    // SE CAMBIA EL ESTADO PROCESAL DEL EXPEDIENTE
                    Bit_ExpedienteEdoProcesal estado = new Bit_ExpedienteEdoProcesal();
                    estado.Activo = true;
                    estado.FechaAlta = DateTime.Now;
                    estado.idEstadoProcesal = 5;
                    estado.idExpediente = pri.idExpediente;
                    estado.IdUsuarioAlta = idUsuario;
                    db.Bit_ExpedienteEdoProcesal.Add(estado);
                    // Appends a state-history row with idEstadoProcesal 5 for the expediente
                    // instead of editing an existing one.
                    db.SaveChanges();
                    result.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        //OBTENER PERFILES
        public ActionResult Cat_Perfiles()
        {
            // Returns every Rol_seguridad row in result.Objeto.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            // With proxy creation off, EF returns plain entity instances, so Json serializes the
            // rows without lazy-loading proxies.
            db.Configuration.ProxyCreationEnabled = false;

            try
            {
                var perfiles = db.Rol_seguridad.Select(a => a).ToList();
                result.Correcto = true;
                result.Objeto = perfiles;
            }

            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //ELIMINAR USUARIO
        public ActionResult EliminarUsuario(int idUsuario)
        {
            // Deactivates instead of deleting: the user row is kept, marked inactive and stamped
            // with Fecha_Elim. When no user has idUsuario nothing changes and Correcto is not set
            // in this method.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Usuarios u = new Usuarios();

            db.Configuration.ProxyCreationEnabled = false;

            try
            {
                u = db.Usuarios.Where(us => us.id == idUsuario).FirstOrDefault();

                if (u != null)
                {
                    u.Activo = false;
                    u.Fecha_Elim = DateTime.Now;
                    db.SaveChanges();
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

        //GUARDAR USUARIO
        public ActionResult GuardarUsuario(string Usuario, string Contrasena, string Nombre, int idArea, int idPerfil)
        {
            // Creates a login and, for profile 2, a Proyectistas row plus the Re_us_proy link
            // between the two.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Usuarios user = new Usuarios();

            Usuarios usuarioExistente = new Usuarios();

            db.Configuration.ProxyCreationEnabled = false;

            try
            {
                // The duplicate check compares the exact Usuario value; a match returns Correcto
                // false with a message before anything is written.
                usuarioExistente = db.Usuarios.Where(u => u.Usuario == Usuario).FirstOrDefault();
                if (usuarioExistente != null)
                {
                    result.Correcto = false;
                    result.Mensaje = "El nombre de usuario ya esta asignado a otro usuario";
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
                //CIFRAR CONTRASEÑA
                var contraCif = Seguridad.Security.Encriptar(Contrasena, "<ENCRYPTION_KEY>");
                // OBTENER DATOS DE USUARIO
                user.Activo = true;
                // Only the output of Seguridad.Security.Encriptar is stored, not the plain
                // Contrasena.
                user.Contrasena = contraCif;
                user.Fecha_Creacion = DateTime.Now;
                user.idArea = idArea;
                user.idRol = idPerfil;
                user.Nombre = Nombre;
                user.Usuario = Usuario;
                //ALTA DE USUARIO
                db.Usuarios.Add(user);
                // This save gives user.id its database value, needed for the Re_us_proy link.
                db.SaveChanges();

                //SI EL USUARIO ES PROYECTISTA
                if (idPerfil == 2)
                {
                    // SE OBTIENEN DATOS DEL PROYECTISTA
                    Proyectistas proyS = new Proyectistas();
                    proyS.idArea = idArea;
                    proyS.Nombre = Nombre;
                    proyS.descripcion = Nombre;
                    proyS.Activo = true;
                    db.Proyectistas.Add(proyS);
                    // proyS.id is likewise assigned by this save before the link row uses it; if
                    // this or the link save throws, the user row already stored remains.
                    db.SaveChanges();

                    //SE RELACIONA EL PROYECTISTA Y USUARIO
                    Re_us_proy us = new Re_us_proy();
                    us.idProy = proyS.id;
                    us.idUsuario = user.id;
                    db.Re_us_proy.Add(us);
                    db.SaveChanges();
                
                }
                result.Correcto = true;
            }

            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
                result.Mensaje = ex.Message;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //RECIBIR EXPEDIENTE SALA ANTERIOR
        public ActionResult RecibirExpedienteSalaS(int idExpediente, int idUsuario)
        {
            // Stamps reception time and receiving user on the Primera_Instancia row whose id is
            // idExpediente; an unknown id returns Correcto false with a message.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Primera_Instancia pri = new Primera_Instancia();
            try
            {
                pri = db.Primera_Instancia.Where(p => p.id == idExpediente).FirstOrDefault();

                if (pri == null)
                {
                    result.Correcto = false;
                    result.Mensaje = "La sentencia no existe";
                }
                else
                {
                    pri.FechaRecepcionSalaS = DateTime.Now;
                    pri.UsuarioRecepcionSalaS = idUsuario;
                    db.SaveChanges();
                    result.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //GUARDAR SENTENCIA PERTENECIENTE A LA PRIMERA INSTANCIA O INTEGRACION
        [HttpPost]
        public ActionResult AgregarPrimeraInstancia(int idNumExpediente, string idSentido, string PuntosResolutivos, string Criterios, string OtrosCriterios, string Sintesis
            , HttpPostedFileBase archivo, DateTime FechaResolucion, int idUsuario)
        {
            // Runs the same chain as AgregarSegundaInstancia but writes the ruling onto
            // Primera_Instancia itself, including Otros_Criterios, with stage 7 on the promotion,
            // GetTipoDoc(2) for the file name and 7 for both idTipoDoc and idAnexo.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Primera_Instancia pri = new Primera_Instancia();
            DocumentosSent doc = new DocumentosSent();
            try
            {
                //OBTENER ARCHIVO

                if (Request.Files.Count > 0)
                {
                    var file = Request.Files;
                    // As in the second-instance action, only the first uploaded file is used.
                    archivo = file[0];
                }
                else
                {
                    result.Correcto = false;
                    result.Mensaje = "El archivo no se adjuntó";
                    return Json(result, JsonRequestBehavior.AllowGet);
                }

                //OBTENER PRIMERA INSTANCIA
                pri = db.Primera_Instancia.Where(p => p.id == idNumExpediente).FirstOrDefault();
                if (pri == null)
                {
                    // An unknown id gives Correcto false with no message.
                    result.Correcto = false;
                }
                else
                {
                    //GUARDAR SENTENCIA Y RESOLUTIVO
                    pri.Sentido_Resolucion = int.Parse(idSentido);
                    pri.Puntos_Resolutivos = PuntosResolutivos;
                    pri.Criterios_Utilizados = Criterios;
                    pri.Otros_Criterios = OtrosCriterios;
                    pri.Sintesis = Sintesis;
                    pri.Fecha_Resolucion = FechaResolucion;
                    // Stored before the promotion is built, so the ruling survives a later
                    // failure.
                    db.SaveChanges();

                   //GUARDAR PROMOCION

                    Promociones pro = new Promociones();
                    pro.Activo = true;
                    pro.idNumExpediente = pri.idExpediente;
                    pro.FechaAlta = DateTime.Now;
                    pro.FechaEnvioSala = DateTime.Now;
                    pro.FechaRececionSala = DateTime.Now;
                    pro.FechaRecepcion = DateTime.Now;
                    pro.idParte = 3;
                    pro.idEtapaProcesal = 7;
                    pro.idActor = null;
                    pro.idAutoridad = null;
                    pro.PersonaEntrego = db.Usuarios.Where(us => us.id == idUsuario).FirstOrDefault().Nombre;
                    db.Promociones.Add(pro);
                    // pro.id is assigned by this save and used for the document row below.
                    db.SaveChanges();

                    //GUARDAR ARCHIVO

                    string rutaDocs = Server.MapPath("~/Docs/");
                    var partes = pri.Expediente.numExpediente.Split('/');
                    // Same path derivation as the second-instance action, so both rulings of a
                    // case land in the same Sentencias folder and their file names differ only in
                    // the Descrpcion part.
                    var rutaRelativa = partes[1] + @"\" + ObtenerSalaStr(Int32.Parse(partes[2].Substring(0, 1))) + @"\" + pri.Expediente.numExpediente.Split('-')[0].Replace("/", "_") + @"\" + @"Sentencias\";
                    var dir = rutaDocs + rutaRelativa;
                    ValidarRuta(dir);

                    var NomDoc = pri.Expediente.numExpediente.Replace("/", "_") + "_" + GetTipoDoc(2)[0].Descrpcion + ".pdf";

                    doc.idPromocion = pro.id;
                    doc.IdUsuarioAgregado = idUsuario;
                    doc.RutaRemota = rutaRelativa + NomDoc;
                    doc.idTipoDoc = 7;
                    doc.idAnexo = 7;
                    doc.FechaAregado = DateTime.Now;

                    //GUARDAR ARCHIVO
                    archivo.SaveAs(dir + "/" + NomDoc);

                    //DOCUMENTO
                    db.DocumentosSent.Add(doc);
                    db.SaveChanges();

                    // SE CAMBIA EL ESTADO PROCESAL DEL EXPEDIENTE

                    Bit_ExpedienteEdoProcesal estado = new Bit_ExpedienteEdoProcesal();
                    estado.Activo = true;
                    estado.FechaAlta = DateTime.Now;
                    estado.idEstadoProcesal = 5;
                    estado.idExpediente = pri.idExpediente;
                    estado.IdUsuarioAlta = idUsuario;
                    db.Bit_ExpedienteEdoProcesal.Add(estado);
                    // Same state-history row, idEstadoProcesal 5, as the second-instance action.
                    db.SaveChanges();
                    result.Correcto = true;
                }
            }
            catch (Exception ex)
            {
                result.Correcto = false;
                result.Excepcion = ex;
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //OBTENER SALA POR ID
        public string ObtenerSalaStr(int idSala)
        {
            // Looks up an Areas row by id in its own context, disposed on return; the callers pass
            // the first digit of the third part of the case number. An unknown id gives "", which
            // leaves an empty segment between partes[1] and the case folder in the relative path.
            using (SentenciasEntities dbex = new SentenciasEntities())
            {
                var sala = dbex.Areas.Where(s => s.id == idSala).FirstOrDefault();
                if (sala != null)
                {
                    return sala.Nombre;
                }
                else
                {
                    return "";
                }
            }
        }

        //GUARDAR VERSIÓN PÚBLICA SENTENCIA
        public ActionResult VersionPublicaSentencias(Base64File archivo, int idNumExpediente, string idTipoDoc)
        {
            // Builds a public copy of a sentence: stores the Word upload, masks each span between
            // "||" pairs, converts it to PDF and records the PDF path on an existing
            // DocumentosSent row. Correcto starts false so every early exit reports failure.
            Resultado result = new Resultado();
            result.Correcto = false;
            try
            {
                SentenciasEntities db = new SentenciasEntities();
                Primera_Instancia pri = new Primera_Instancia();

                DocumentosSent doc = new DocumentosSent();
                pri = db.Primera_Instancia.Where(p => p.id == idNumExpediente).FirstOrDefault();
                //SE OBTIENE EL DOCUMENTO PÚBLICO
                if (pri != null)
                {
                    var idT = Int32.Parse(idTipoDoc);

                    // Finds the case's document of the requested type by joining documents to
                    // their promotions, keeping those whose promotion belongs to the expediente
                    // and whose idTipoDoc equals idT; the first match receives RutaRemotaPub.
                    doc = db.DocumentosSent
                     .Join(db.Promociones, d => d.idPromocion, p => p.id, (d, p) => new { d, p })
                     .Where(h => h.p.idNumExpediente == pri.idExpediente && h.d.idTipoDoc == idT)
                     .Select(h => h.d).FirstOrDefault();

                    // Public copies go under ~/Expedientes/ in a folder named by the
                    // Primera_Instancia id, not by the case number used in ~/Docs/.
                    string dir = Server.MapPath("~/Expedientes/") + pri.id.ToString().Replace("/", "_");
                    ValidarRuta(dir);

                    // The copy under the web root is the Word document opened below (.docx), whatever the client's name for it.
                    var extension = "docx";
                    // Example: id 45 and type description D give "45_D_Pub.docx".
                    var nomArch = pri.id.ToString().Replace("/", "_") + "_" + GetTipoDoc(Int32.Parse(idTipoDoc))[0].Descrpcion + "_Pub" + "." + extension;

                    //SE GUARDA EL ARCHIVO
                    archivo.Guardar(dir + "/" + nomArch);

                    //SE REEMPLAZAN DATOS PERSONALES

                    using (WordprocessingDocument document = WordprocessingDocument.Open(dir + "/" + nomArch, true))
                    {
                        string documentText;
                        //SE LEE EL DOCUMENTO
                        using (StreamReader reader = new StreamReader(document.MainDocumentPart.GetStream()))
                        {
                            // The text read is the raw XML of the main document part, so a marker
                            // matches only when both pipes sit side by side in the markup.
                            documentText = reader.ReadToEnd();
                        }

                        // Each pass masks one span. Example: in "a ||XYZ|| b", inicio is 2 and fin
                        // is 7; the substring from 2 of length 7 is "||XYZ||", and Replace turns
                        // every occurrence of it into eight asterisks, markers included.
                        while (documentText.IndexOf("||") > 0)
                        {
                            //SE REALIZA REPLACE
                            if (documentText.IndexOf("||") > 0)
                            {
                                int inicio = documentText.IndexOf("||");
                                int fin = documentText.IndexOf("||", inicio + 1);
                                //SI SE ENCUENTRA EL SEGUNDO CIERRE SE HACE REPLACE
                                if (fin > -1)
                                {
                                    string txtBlanco = documentText.Substring(inicio, (fin - inicio) + 2);
                                    documentText = documentText.Replace(txtBlanco, "********");
                                }
                                else
                                {
                                    // An opening "||" with no closing pair stops the loop and
                                    // leaves the rest of the text as it is.
                                    break;
                                }
                            }
                        }

                        // FileMode.Create truncates the part stream, so the edited XML replaces
                        // the old content instead of overlaying it.
                        using (StreamWriter writer = new StreamWriter(document.MainDocumentPart.GetStream(FileMode.Create)))
                        {
                            writer.Write(documentText);
                        }

                        // Closing writes the edits to the file before Spire.Doc loads that same
                        // file for conversion.
                        document.Close();

                        Spire.Doc.Document documentDoc = new Spire.Doc.Document();
                        documentDoc.LoadFromFile(dir + "/" + nomArch);
                        // The PDF is written beside the .docx; Replace swaps every "docx" in the
                        // name, e.g. "45_D_Pub.docx" becomes "45_D_Pub.pdf".
                        documentDoc.SaveToFile(dir + "/" + nomArch.Replace(extension, "pdf"), Spire.Doc.FileFormat.PDF);

                    }

                    // RutaRemotaPub is relative to ~/Expedientes/: the id folder, '/', then the
                    // PDF name.
                    doc.RutaRemotaPub = pri.id.ToString().Replace("/", "_") + "/" + nomArch.Replace(extension, "pdf");
                    db.SaveChanges();
                    result.Correcto = true;
                }
                else
                {
                    result.Correcto = false;
                }
            }
            catch (Exception e)
            {
                result.Correcto = false;
                result.Excepcion = e;
                result.Mensaje = e.Message;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //GUARDAR SENTENCIA AMPARO EN REVISIÓN
        public ActionResult GuardarSentenciaAmparo(int idNumExpediente, Base64File Doc, DateTime FechaSentenciaCump, int idAprobado, int votos, int idUsuario)
        {
            // Records the amparo sentence on the Recurso_Amparo row matched by idNumExpediente,
            // then adds a stage-23 promotion and its document, with no state-history row.
            Resultado result = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Recurso_Amparo ra = new Recurso_Amparo();
            DocumentosSent doc = new DocumentosSent();

            try
            {

                //OBTENER RECURSO DE AMPARO
                ra = db.Recurso_Amparo.Where(a => a.idNumExpediente == idNumExpediente).FirstOrDefault();
                if (ra == null)
                {
                    result.Correcto = false;
                }
                else
                {
                    //GUARDAR SENTENCIA Y RESOLUTIVO
                    ra.Fecha_Sentencia = FechaSentenciaCump;
                    ra.idAprobadoA = idAprobado;
                    ra.Votos = votos;
                    db.SaveChanges();

                    // Primera_Instancia is read by id with the same idNumExpediente to reach the
                    // expediente and its case number.
                    var pri = db.Primera_Instancia.Where(p => p.id == idNumExpediente).FirstOrDefault();
                    //AGREGAR PROMOCION

                    Promociones pro = new Promociones();
                    pro.Activo = true;
                    pro.idNumExpediente = pri.idExpediente;
                    pro.FechaAlta = DateTime.Now;
                    pro.FechaEnvioSala = DateTime.Now;
                    pro.FechaRececionSala = DateTime.Now;
                    pro.FechaRecepcion = DateTime.Now;
                    pro.idParte = 3;
                    pro.idEtapaProcesal = 23;
                    pro.idActor = null;
                    pro.idAutoridad = null;
                    pro.PersonaEntrego = db.Usuarios.Where(us => us.id == idUsuario).FirstOrDefault().Nombre;
                    db.Promociones.Add(pro);
                    // pro.id is assigned here and used by the document row.
                    db.SaveChanges();

                    //GUARDAR ARCHIVO
                    string dir = Server.MapPath("~/Expedientes/") + pri.Expediente.numExpediente.Replace("/", "_");
                    // This folder is ~/Expedientes/ plus the whole case number with '/' replaced
                    // by '_', e.g. "123_2020_3-A", unlike the ~/Docs layout of the instance
                    // actions.
                    ValidarRuta(dir);

                    // The Descrpcion of the first entry from GetTipoDoc(5) forms the name;
                    // RutaRemota is the folder name, '/', then that name, relative to
                    // ~/Expedientes/.
                    var NomDoc = pri.Expediente.numExpediente.Replace("/", "_") + "_" + GetTipoDoc(5)[0].Descrpcion + ".pdf";

                    doc.idPromocion = pro.id;
                    doc.IdUsuarioAgregado = idUsuario;
                    doc.RutaRemota = pri.Expediente.numExpediente.Replace("/", "_") + "/" + NomDoc;
                    doc.idTipoDoc = 23;
                    doc.FechaAregado = DateTime.Now;

                    //GUARDAR ARCHIVO
                    Doc.Guardar(dir + "/" + NomDoc);

                    //DOCUMENTO
                    db.DocumentosSent.Add(doc);
                    // As in the other actions, the row is added only after Doc.Guardar returns.
                    db.SaveChanges();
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
    }
}
