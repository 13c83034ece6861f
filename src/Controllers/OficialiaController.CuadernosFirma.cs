/*
 * Controller actions for an expediente's observations, bench log, antecedentes and amparo
 * cuadernos, mesa assignment, dependency search, sentence challenge, and the user's signing
 * certificate (.pfx) with PKCS#7 signing. Most actions follow one pattern: fill a Resultado, catch
 * any exception into Correcto, Mensaje and Excepcion, and return it as JSON allowed over GET.
 * Writes go through the shared db context, and SaveChanges is called inside each action.
 * Certificates uploaded by infoPFX are stored as Tipo 2 with an encrypted password, and
 * ObtenerFirel reads them back. FirmarSolicitud writes the PDF under Temporal, signs it with
 * pkcs7, and returns the PDF that the evidence service sends back.
 */
using Oware.Util;
using Reexpediciones.Models;
using Reexpediciones.Models.Oficialia;
using Reexpediciones.WSGenerarEvidencia;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System;
using System.IO;
using Newtonsoft.Json;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Stamps the observation as active, created now by idUsuario, then inserts it. Any
        /// database error comes back as Correcto false with the exception message instead of
        /// propagating.
        /// </summary>
        public ActionResult AgregarObservacionExpediente(ObservacionesExpediente observacion, int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                observacion.Activo = true;
                observacion.FechaAlta = DateTime.Now;
                observacion.IdUsuarioAlta = idUsuario;
                db.ObservacionesExpediente.Add(observacion);
                db.SaveChanges();
                r.Correcto = true;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same insert pattern as AgregarObservacionExpediente, applied to a BitacoraMesa row:
        /// active, FechaAlta now, creator idUsuario.
        /// </summary>
        public ActionResult AgregarBitacoraMesa(BitacoraMesa bitacora, int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                bitacora.Activo = true;
                bitacora.FechaAlta = DateTime.Now;
                bitacora.IdUsuarioAlta = idUsuario;
                db.BitacoraMesa.Add(bitacora);
                db.SaveChanges();
                r.Correcto = true;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns every observation of the expediente, whether or not it is Activo. For users
        /// whose idRol is not 5 or 9, reading also stamps FechaLectura with the current time on
        /// each one. Each such call overwrites the previous reading time.
        /// </summary>
        public ActionResult ObtenerObservacionesExpediente(int idExpediente, int idUsuario)
        {
            Resultado r = new Resultado();
            // Turning off proxy creation makes the query return plain entity types, which
            // serialize directly to JSON. The setting stays on the shared context for the rest of
            // its life.
            db.Configuration.ProxyCreationEnabled = false;
            var usuario = db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault();
            try
            {
                List<ObservacionesExpediente> observaciones = db.ObservacionesExpediente.Where(o => o.idExpediente == idExpediente).ToList();
                // The user lookup sits outside the try, but idRol is read here inside it. An
                // unknown idUsuario therefore ends as a caught null reference, with Correcto
                // false.
                if (usuario.idRol == 5 || usuario.idRol == 9)
                {
                }
                else
                {
                    foreach (var ob in observaciones)
                    {
                        ob.FechaLectura = DateTime.Now;
                    }
                    db.SaveChanges();
                }
                r.Objeto = observaciones;
                r.Correcto = true;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Wraps Certificacion's result in Objeto without a try. An exception from it propagates to
        /// MVC, and Correcto is left at its default.
        /// </summary>
        public ActionResult ObtenerCertificacion(int idAcuerdo, DateTime FechaCertificacion, int idUsuario)
        {
            Resultado r = new Resultado();
            r.Objeto = Certificacion(idAcuerdo, FechaCertificacion, idUsuario);
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The three Obtener* list actions delegate to the matching Get* helper and only add the
        /// Resultado/JSON wrapping and error capture.
        /// </summary>
        public ActionResult ObtenerCuadernoAntecedente(int? idPromocion = null)
        {
            Resultado r = new Resultado();
            try
            {
                List<csp_ListaCuadernoAntecedentes_Result> cuaderno = GetCuadernoAntecedente(idPromocion);
                r.Objeto = cuaderno;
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
        /// A null idPromocion or idSala is passed through unchanged to the stored procedure.
        /// </summary>
        public ActionResult ObtenerCuadernoAmparoDirecto(int? idPromocion = null, int? idSala = null)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetCuadernoAmparoDirecto(idPromocion, idSala);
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
        public ActionResult ObtenerCuadernoAmparoIndirecto(int? idPromocion = null, int? idSala = null)
        {
            Resultado r = new Resultado();
            try
            {
                r.Objeto = GetCuaderAmparoIndirecto(idPromocion, idSala);
                r.Correcto = true;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        // GUARDAR CUADERNOS DE ANTECEDENTES, AMPARO DIRECTO Y AMPARO INDIRECTO

        public ActionResult GuardarCuadernoAntecedente(CuadernoAntecedente cuaderno, int idUsuario)
        {
            // Only acts when cuaderno.id is 0. For any other id nothing is saved and Correcto
            // keeps its default.
            Resultado r = new Resultado();
            try
            {
                if (cuaderno.id == 0)
                {
                    cuaderno.Activo = true;
                    cuaderno.FechaAlta = DateTime.Now;
                    cuaderno.IdUsuarioAlta = idUsuario;
                    db.CuadernoAntecedente.Add(cuaderno);
                    // The cuaderno is saved before the oficio and promoción are built. If a later
                    // step throws, this row stays in the database while the response reports
                    // failure.
                    db.SaveChanges();

                    var libro = new LibroOficios();
                    libro.Activo = true;
                    libro.Destinatario = "CUADERNO DE ANTECEDENTES";
                    // FirstOrDefault followed by .numExpediente throws if the expediente does not
                    // exist. The catch turns that into a failed Resultado.
                    libro.NumExpediente = db.Expediente.Where(e => e.id == cuaderno.idExpediente).FirstOrDefault().numExpediente;
                    libro.FechaAcuerdo = cuaderno.FechaInicio;
                    libro.FechaAlta = DateTime.Now;
                    libro.idSala = int.Parse(db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault().idArea.ToString());
                    libro.IdUsuarioAlta = idUsuario;
                    libro.NumOficio = cuaderno.NumOficio;
                    libro.Observaciones = cuaderno.Observaciones;
                    // Registers the oficio through AgregarOficio, using the cuaderno's number,
                    // start date and observations and the sala taken from the user's idArea.
                    AgregarOficio(libro);

                    // Creates a promoción on the same expediente with fixed idParte 3 and
                    // idEtapaProcesal 31. Reception, send and sala-reception dates are all set to
                    // now. It is committed by a second SaveChanges.
                    var p = new Promociones();
                    p.idNumExpediente = cuaderno.idExpediente;
                    p.idParte = 3;
                    p.idEtapaProcesal = 31;
                    p.PersonaEntrego = "";
                    p.FechaRecepcion = DateTime.Now;
                    p.Activo = true;
                    p.FechaAlta = DateTime.Now;
                    p.IdUsuarioAlta = idUsuario;
                    p.FechaEnvioSala = DateTime.Now;
                    p.FechaRececionSala = DateTime.Now;
                    db.Promociones.Add(p);
                    db.SaveChanges();

                    r.Correcto = true;
                }
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Mensaje = exc.Message;
                r.Excepcion = exc;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// On success this action does not return r. It returns whatever GenerarCaratulaCuadeAmpDir
        /// produces for idPromocion. That also happens when cuaderno.id is nonzero and nothing was
        /// inserted. Only an exception yields the JSON Resultado.
        /// </summary>
        public ActionResult GuardarCuadernoAmparoDirecto(CuadernoAmparoDirecto cuaderno, int idPromocion, int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                if (cuaderno.id == 0)
                {
                    cuaderno.Activo = true;
                    cuaderno.FechaAlta = DateTime.Now;
                    cuaderno.IdUsuarioAlta = idUsuario;
                    db.CuadernoAmparoDirecto.Add(cuaderno);
                    db.SaveChanges();
                    r.Correcto = true;
                }
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Mensaje = exc.Message;
                r.Excepcion = exc;
                return Json(r, JsonRequestBehavior.AllowGet);
            }

            return GenerarCaratulaCuadeAmpDir(idPromocion);
        }
        /// <summary>
        /// Mirrors GuardarCuadernoAmparoDirecto for the indirect amparo table, ending in
        /// GenerarCaratulaCuadeAmpInd. r.Correcto is never set true here, because the success path
        /// returns the carátula.
        /// </summary>
        public ActionResult GuardarCuadernoAmparoIndirecto(CuadernoAmparoIndirecto cuaderno, int idPromocion, int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                if (cuaderno.id == 0)
                {
                    cuaderno.Activo = true;
                    cuaderno.FechaAlta = DateTime.Now;
                    cuaderno.IdUsuarioAlta = idUsuario;
                    db.CuadernoAmparoIndirecto.Add(cuaderno);
                    db.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Mensaje = exc.Message;
                r.Excepcion = exc;
                return Json(r, JsonRequestBehavior.AllowGet);
            }

            return GenerarCaratulaCuadeAmpInd(idPromocion);
        }

        /// <summary>
        /// Assigns a mesa only once. A missing expediente or an idMesa other than 0 is rejected
        /// with a message and no change.
        /// </summary>
        public ActionResult AsignarMesaSala(int idExpediente, int numMesa)
        {
            Resultado r = new Resultado();
            try
            {
                var exp = db.Expediente.Where(e => e.id == idExpediente).FirstOrDefault();
                if (exp == null)
                {
                    r.Correcto = false;
                    r.Mensaje = "No existe el expediente";
                }
                else
                {
                    if (exp.idMesa != 0)
                    {
                        r.Correcto = false;
                        r.Mensaje = "El expediente ya tiene Mesa asignada";
                    }
                    else
                    {
                        // The mesa is looked up within the expediente's own sala by its number. If
                        // none matches, mesa is null and reading Prefijo throws, which is reported
                        // through the catch.
                        var mesa = db.Mesa.Where(m => m.idSala == exp.idSala && m.NumMesa == numMesa).FirstOrDefault();
                        // idMesa receives the mesa number passed in, and the mesa's Prefijo is
                        // appended to the expediente number. For example, "123" with prefix "A"
                        // becomes "123-A".
                        exp.idMesa = numMesa;
                        exp.numExpediente = exp.numExpediente + "-" + mesa.Prefijo;
                        db.SaveChanges();
                        r.Correcto = true;
                    }
                }
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Inserts an active audiencia on the anexo, recording idUsuario as both agregador and
        /// creator. Any exception is swallowed and reported only as false.
        /// </summary>
        public bool AgregarAudiencia(int idAnexo, DateTime FechaAudiencia, int idUsuario, string Observaciones = null)
        {
            bool res;
            Audiencia audiencia = new Audiencia();
            try
            {
                audiencia.Activo = true;
                audiencia.FechaAlta = DateTime.Now;
                audiencia.FechaAudiencia = FechaAudiencia;
                audiencia.idAnexo = idAnexo;
                audiencia.idUsuarioAgrego = idUsuario;
                audiencia.IdUsuarioAlta = idUsuario;
                audiencia.Observaciones = Observaciones;
                db.Audiencia.Add(audiencia);
                db.SaveChanges();
                res = true;
            }
            catch (Exception)
            {

                res = false;
            }
            return res;
        }
        /// <summary>
        /// Matches dependencias of one administración whose Descripcion contains str, which Entity
        /// Framework translates to a SQL LIKE. An empty match list is replaced by null in Objeto,
        /// so callers see null rather than [].
        /// </summary>
        public ActionResult BuscarDependencia(int idAdministracion, string str)
        {
            Resultado r = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            List<Dependencia> dependencias = new List<Dependencia>();
            try
            {
                dependencias = db.Dependencia.Where(d => d.idAdministracion == idAdministracion && d.Descripcion.Contains(str)).ToList();
                if (dependencias.Count == 0)
                {
                    dependencias = null;
                }
                r.Objeto = dependencias;
                r.Correcto = true;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies each DocumentosSent into a new DocumentoJson, in order. The promoción id goes
        /// into idNumExpediente. A fresh instance is created after each Add, so list entries never
        /// share an object.
        /// </summary>
        public List<DocumentoJson> ConvertirDoc(List<DocumentosSent> docs2)
        {
            List<DocumentoJson> documentos = new List<DocumentoJson>();
            DocumentoJson d = new DocumentoJson();
            foreach (DocumentosSent doc in docs2)
            {
                d.id = doc.id;
                d.idTipoDoc = doc.idTipoDoc;
                d.idNumExpediente = doc.idPromocion;
                d.idAnexo = doc.idAnexo;
                d.RutaRemota = doc.RutaRemota;
                d.RutaRemotaPub = doc.RutaRemotaPub;
                d.FechaAregado = doc.FechaAregado;
                d.IdUsuarioAgregado = doc.IdUsuarioAgregado;
                documentos.Add(d);
                d = new DocumentoJson();
            }
            return documentos;
        }

        /// <summary>
        /// The Get* helpers call the stored-procedure imports and materialize the rows with ToList,
        /// so the query runs before the result leaves the method.
        /// </summary>
        public List<csp_ListaCuadernoAntecedentes_Result> GetCuadernoAntecedente(int? idPromocion = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            return db.csp_ListaCuadernoAntecedentes(idPromocion).ToList();
        }
        public List<csp_ListaCuadernoAmparoDirecto_Result> GetCuadernoAmparoDirecto(int? idPromocion = null, int? idSala = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            return db.csp_ListaCuadernoAmparoDirecto(idPromocion, idSala).ToList();
        }
        public List<csp_ListaCuadernoAmparoIndirecto_Result> GetCuaderAmparoIndirecto(int? idPromocion = null, int? idSala = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            return db.csp_ListaCuadernoAmparoIndirecto(idPromocion, idSala).ToList();
        }
        /// <summary>
        /// True when at least one Primera_Instancia row references the expediente, false otherwise.
        /// </summary>
        public bool ExisteSentencia(int idExpediente)
        {
            bool existe = false;
            var sentencia = db.Primera_Instancia.Where(p => p.idExpediente == idExpediente).FirstOrDefault();
            if (sentencia == null)
            {
                existe = false;
            }
            else
            {
                existe = true;
            }
            return existe;
        }

        /// <summary>
        /// Produces a detached CMS signature (the true flag) over the ASCII bytes of mensaje, with
        /// no certificates embedded. The result is the Base64 of the encoded PKCS#7 blob. Verifiers
        /// need the original text and the signer's certificate separately.
        /// </summary>
        public string ObtenerFirma(X509Certificate2 objCert, string mensaje)
        {
            ContentInfo contenido = new ContentInfo(ASCIIEncoding.ASCII.GetBytes(mensaje)); //Datos que se van a firmar
            SignedCms cms = new SignedCms(contenido, true);
            CmsSigner signer = new CmsSigner(objCert);
            signer.IncludeOption = X509IncludeOption.None;
            cms.ComputeSignature(signer);
            byte[] bufferPKCS7 = cms.Encode();
            string firma = Convert.ToBase64String(bufferPKCS7);
            return firma;
        }

       

        /// <summary>
        /// Finds the signing certificate in the LocalMachine personal store by comparing each
        /// SerialNumber with clave. It then extracts display fields and signs idAcuerdo with it.
        /// archivocer does not take part in the lookup.
        /// </summary>
        public DatosCer ObtenerDatosFirma(byte[] archivocer, string clave,int idAcuerdo)
        {
            DatosCer datosCer = new DatosCer();
            X509Store Almacen = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            Almacen.Open(OpenFlags.ReadOnly);
            X509Certificate2 objCert = null;
            if (Almacen.Certificates != null)
            {
                X509Certificate2Enumerator enumarator = Almacen.Certificates.GetEnumerator();
                while (enumarator.MoveNext())
                {
                    X509Certificate2 cert = enumarator.Current;
                    if (cert.SerialNumber == clave)
                    {
                        objCert = cert;
                        break;
                    }
                }
            }
            if (objCert == null)
                return null; // no certificate of the store has that serial number

            // Subject and Issuer are split on commas and then on '='. Only parts with exactly one
            // '=' are read. Keys are trimmed, and values are kept as they appear after the '='.
            string[] Subject = objCert.Subject.Split(',');
            foreach (var val in Subject)
            {
                var arr = val.Split('=');
                if (arr.Count() == 2)
                {
                    switch (arr[0].Trim())
                    {
                        case "SERIALNUMBER":
                            datosCer.CURP = arr[1];
                            break;
                        case "OID.2.5.4.45":
                            datosCer.RFC = arr[1];
                            break;
                        case "CN":
                            datosCer.Persona = arr[1];
                            break;
                        default:
                            break;
                    }
                }
            }

            Subject = objCert.Issuer.Split(',');
            foreach (var val in Subject)
            {
                var arr = val.Split('=');
                if (arr.Count() == 2)
                {
                    switch (arr[0].Trim())
                    {
                        case "O":
                            datosCer.Emisor = arr[1];
                            break;
                        default:
                            break;
                    }
                }
            }

            datosCer.ValidDesde = objCert.NotBefore.ToString();
            datosCer.ValidoHasta = objCert.NotAfter.ToString();
            datosCer.TamanoClave = objCert.PublicKey.Key.KeySize.ToString();
            datosCer.NumeroSerie = objCert.SerialNumber;
            datosCer.Hash = objCert.Thumbprint;
            // The acuerdo signature is a detached signature over the decimal text of idAcuerdo,
            // for example "42", made by ObtenerFirma.
            datosCer.FirmaAcuerdo = ObtenerFirma(objCert, idAcuerdo.ToString());
            return datosCer;
        }

        /// <summary>
        /// Uses its own SentenciasEntities instance, not the shared db field, so the lookup and
        /// SaveChanges both go through this local context. A missing expediente gets the message
        /// "El id no existe".
        /// </summary>
        public ActionResult ImpugnarSentencia(int idExpediente, DateTime fechaImpugnacon, int revisionista)
        {
            Resultado r = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            Primera_Instancia primInstancia = db.Primera_Instancia.Where(pri => pri.idExpediente == idExpediente).FirstOrDefault();
            if (primInstancia == null)
            {
                r.Correcto = false;
                r.Mensaje = "El id no existe";
            }
            else
            {
                primInstancia.Impugnado = true;
                primInstancia.Fecha_impugando = fechaImpugnacon;
                primInstancia.Revisionista = revisionista;
                primInstancia.Fecha_evento_impugnado = DateTime.Now;
                db.SaveChanges();
                r.Correcto = true;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the user's active Tipo 2 certificate as raw .pfx bytes plus its password,
        /// decrypted with the ClaveFirel app setting. When there is no such record, or decoding or
        /// decryption throws, an objFirel whose fields were never set is returned.
        /// </summary>
        public objFirel ObtenerFirel(int idUsuario)
        {
            objFirel pfx = new objFirel();
            byte[] bytes = null;
            string passFirel ="";
            try
            {
                var firel = db.Certificados.Where(c => c.idUsuario == idUsuario && c.Activo == true && c.Tipo == 2).FirstOrDefault();
                if (firel != null)
                {
                    bytes = Convert.FromBase64String(firel.Archivo);
                    passFirel = Seguridad.Security.DesEncriptar(firel.Contrasena, System.Configuration.ConfigurationManager.AppSettings["ClaveFirel"]);
                    pfx.pfx = bytes;
                    pfx.pass = passFirel;
                }
            }
            catch (Exception)
            {
            }
            
            return pfx;
        }

        public ActionResult ObtenerPFX(int idUsuario)
        {
            Resultado r = new Resultado();
            // Only the user who logged in (Sentencias/Login keeps the id in the session) reads or registers his certificate.
            if (Convert.ToInt64(Session["idUsuario"]) != idUsuario)
            {
                r.Mensaje = "La sesión no es de este usuario";
                return Json(r, JsonRequestBehavior.AllowGet);
            }
            // Unlike ObtenerFirel, this query does not filter on Tipo. It returns the first active
            // certificate row, including the Base64 file and the encrypted password, and leaves
            // Correcto unset.
            db.Configuration.ProxyCreationEnabled = false;
            var firel = db.Certificados.Where(c => c.idUsuario == idUsuario && c.Activo == true).FirstOrDefault();
            r.Objeto = firel;
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Registers an uploaded .pfx for the session's own user. Opening it with the password
        /// validates both. The password is stored encrypted with the ClaveFirel key, and the new
        /// row becomes the user's only active certificate.
        /// </summary>
        public ActionResult infoPFX(string b64pfx, string contrasena, int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                if (Convert.ToInt64(Session["idUsuario"]) != idUsuario) throw new UnauthorizedAccessException("La sesión no es de este usuario");
                byte[] bytes = Convert.FromBase64String(b64pfx);
                X509Certificate2 informacion = new X509Certificate2(bytes, contrasena);
                string[] emisor = informacion.Issuer.Split(',');
                string[] firmante = informacion.Subject.Split(',');
                Certificados firma = new Certificados();
                firma.Activo = true;
                firma.Archivo = b64pfx;
                firma.Clave = informacion.SerialNumber;
                firma.Contrasena = Seguridad.Security.Encriptar(contrasena, System.Configuration.ConfigurationManager.AppSettings["ClaveFirel"]);
                firma.FechaAlta = DateTime.Now;
                firma.FechaInicio = informacion.NotBefore;
                firma.FechaFinal = informacion.NotAfter;
                firma.idUsuario = idUsuario;
                firma.IdUsuarioAlta = idUsuario;
                firma.Tipo = 2;
                // Takes the text after the first '=' of any Subject part containing "CN=". If
                // several parts match, the last one wins.
                foreach (var x in firmante)
                {
                    if (x.Contains("CN="))
                    {
                        var n = x.Split('=');
                        firma.Nombre = n[1];
                    }
                }
                db.Certificados.Add(firma);
                // This query runs against the database, so the Added but unsaved firma is not in
                // the list and keeps Activo true. Every earlier certificate of the user is
                // deactivated, and both changes commit in the single SaveChanges below.
                var firmas = db.Certificados.Where(c => c.idUsuario == idUsuario).ToList();
                foreach (var f in firmas)
                {
                    f.Activo = false;
                }
                db.SaveChanges();
                r.Correcto = true;
                r.Objeto = firma;
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Mensaje = exc.Message;
                r.Excepcion = exc;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult FirmarSolicitud(Base64File pfx, string passFirel, Base64File pdfDocumento) {
            string res = "";
            byte[] bytes = Convert.FromBase64String(pfx.base64);
            // Path.GetFileName strips any directory part from the client-supplied name before it
            // is combined with the Temporal folder.
            pdfDocumento.filename = Path.GetFileName(pdfDocumento.filename); // kept inside Temporal
            ValidarRuta(Server.MapPath("/Temporal"));
            // The "hhssddMMyyyy" stamp is the 12-hour hour, seconds, day, month and year, appended
            // to the base name. For example, "oficio.pdf" becomes "oficio" + stamp + ".pdf".
            string fecha = DateTime.Now.ToString("hhssddMMyyyy");
            string stringPath = Path.Combine(Server.MapPath("/Temporal"), pdfDocumento.filename.Replace(".pdf", "") + fecha + Path.GetExtension(pdfDocumento.filename.Replace("/", "_")));
            pdfDocumento.Guardar(stringPath);
            // Rebuilds the same path through the app-relative "~/Temporal/" form, and the file
            // just written is read back from it.
            stringPath = Server.MapPath("~/Temporal/" + pdfDocumento.filename.Replace(".pdf", "") + fecha + Path.GetExtension(pdfDocumento.filename.Replace("/", "_")));

            // The pfx bytes and password go straight to pkcs7. The name sent to the evidence
            // service is always "Temporal.pdf", whatever the uploaded file was called.
            Resultado resultado = pkcs7(System.IO.File.ReadAllBytes(stringPath), "Temporal.pdf", bytes, passFirel); 
            Resultado r = new Resultado();
            if (resultado.Correcto)
            {
                r.Correcto = true;
                CertificateResponse respuesta = (CertificateResponse)resultado.Objeto;
                r.Objeto = respuesta.PdfBase64;
            }
            else {
                r.Correcto = false;
                r.Mensaje = resultado.Mensaje;
            }
            return Json(r,JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Builds an attached CMS signature (the false flag) over the data with the PKCS#7 data
        /// content type. The signer is identified by issuer and serial number and embeds only its
        /// own certificate. The digest is SHA-256, with a signed signing-time attribute. The Base64
        /// result is sent to the GenerarEvidencia service, whose CertificateResponse becomes
        /// Objeto.
        /// </summary>
        public Resultado pkcs7(byte[] data, string nombreArchivo, byte[] bpfx, string pass)
        {
            Resultado r = new Resultado();
            try
            {
                // A wrong password or damaged .pfx throws here and is returned as Correcto false
                // with the exception message.
                X509Certificate2 cert = new X509Certificate2(bpfx, pass); 
                ContentInfo contentInfo = new ContentInfo(new System.Security.Cryptography.Oid("1.2.840.113549.1.7.1"), data);
                SignedCms signedCms = new SignedCms(contentInfo, false);
                CmsSigner cmsSigner = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert);
                cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
                cmsSigner.DigestAlgorithm = new System.Security.Cryptography.Oid("SHA256");
                cmsSigner.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.Now));
                signedCms.ComputeSignature(cmsSigner);
                string Pkcs7Response = Convert.ToBase64String(signedCms.Encode());
                CertificateResponse CerResponse = new CertificateResponse();
                // The client is disposed by the using block after the single GenerarEvidencia
                // call.
                using (GenerarEvidenciaRestClient cliente = new GenerarEvidenciaRestClient())
                {
                    Reexpediciones.WSGenerarEvidencia.CertificateRequest CerRequest = new Reexpediciones.WSGenerarEvidencia.CertificateRequest();
                    CerRequest.FileName = nombreArchivo;
                    CerRequest.Pkcs7Original = Pkcs7Response;
                    CerRequest.CertificateType = CerticateType.Multiple;
                    CerRequest.UserName = "Eliminar";

                    CerResponse = cliente.GenerarEvidencia(CerRequest);
                }
                // An empty PdfBase64 from the service counts as a signing failure, and its
                // ErrorMessage is appended to the message.
                if (CerResponse.PdfBase64 == "")
                {
                    r.Correcto = false;
                    r.Mensaje = "No se pudo firmar el archivo: " + CerResponse.ErrorMessage;
                }
                else
                {
                    r.Objeto = CerResponse;
                    r.Correcto = true;
                }
            }
            catch (Exception exc)
            {
                r.Correcto = false;
                r.Excepcion = exc;
                r.Mensaje = exc.Message;
            }
            return r;
        }
    }
}
