/*
 * Reads details from an X.509 certificate, checks an encrypted link token and returns document
 * data as JSON to MVC views. Validar decrypts the token and splits out a type id and a token
 * value, which it passes to its view through ViewBag. ObtenerInformacion uses a type id to choose
 * one of three stored procedures. It and ObtenerAcuerdo query through the shared db context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Reexpediciones.Models.FirmaE;
using System.Security.Cryptography.X509Certificates;
using Nornevel.Util;

namespace Reexpediciones.Controllers
{
    public class FirmaEController : Controller
    {
        /// <summary>
        /// One context per controller instance, shared by the query methods below.
        /// </summary>
        private SentenciasEntities db = new SentenciasEntities();
        // GET: FirmaE
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult FirmarAcuerdo(int idSala, int idAcuerdo)
        {
            return null;

        }
        /// <summary>
        /// The X509Certificate2 constructor throws a CryptographicException when the bytes are not
        /// a readable certificate. The validity dates are formatted with the current culture, and
        /// Thumbprint is the certificate's SHA-1 hash as hex.
        /// </summary>
        public DatosCer ObtenerDatosFirma(byte[] archivocer)
        {
            DatosCer datosCer = new DatosCer();
            X509Certificate2 certificado = new X509Certificate2(archivocer);
            datosCer.Persona = certificado.Subject; //subject del certificado
            datosCer.Emisor = certificado.Issuer; //emisor 
            datosCer.ValidDesde = certificado.NotBefore.ToString(); //valido desde
            datosCer.ValidoHasta = certificado.NotAfter.ToString(); //valido hasta
            datosCer.TamanoClave = certificado.PublicKey.Key.KeySize.ToString(); // tamaño de la clave
            datosCer.NumeroSerie = certificado.SerialNumber; //numero de serie del certificado
            datosCer.Hash = certificado.Thumbprint; //thumbprint del certificado 
            return datosCer;
        }

        public ActionResult juicioenlinea()
        {
            return View();
        }

        public ActionResult Validar(string token)
        {
            // For a null or empty token only ViewBag.token is set, and idTipo is left unset for
            // the view.
            if (string.IsNullOrEmpty(token))
            {
                ViewBag.token = 0;
            }
            else
            {
                string textoDesencriptado = Seguridad.Security.DesEncriptar(token, "DECRYPTION_KEY_PLACEHOLDER");
                // Worked example: decrypting to "token=3,abc" leaves "3,abc", which splits into
                // idTipo "3" and token "abc". Replace drops every "token=", not only the leading
                // one.
                string[] partes = textoDesencriptado.Replace("token=", "").Split(',');
                // The text must start with "token" and split into exactly two parts, so it must
                // contain exactly one comma. Any other text sets both values to 0.
                if ((textoDesencriptado.IndexOf("token") == 0) && partes.Count() == 2)
                {
                    ViewBag.token = partes[1];
                    ViewBag.idTipo = partes[0];
                }
                else
                {
                    ViewBag.token = 0;
                    ViewBag.idTipo = 0;
                }

            }

            return View();
        }

        /// <summary>
        /// Type 1 reads promotions, 2 reads an acuerdo and 3 reads a notification. Any other idTipo
        /// matches no case and returns a Resultado that was never filled in.
        /// </summary>
        public ActionResult ObtenerInformacion(int idTipo, int idDocumento)
        {
            Resultado resultado = new Resultado();
            DocumentoVM documento = new DocumentoVM();
            documento.idTipoDocumento = idTipo;
            switch (idTipo)
            {
                case 1:
                    List<csp_ObtenerPromocion_Result> Promocion = db.csp_ObtenerPromocion(idDocumento).ToList();
                    if (Promocion.Count > 0)
                    {
                        // Only the first row's fields are copied, while totalDocumento counts all
                        // rows returned.
                        documento.Actores = Promocion[0].Actor;
                        documento.Autoridades = Promocion[0].Autoridades;
                        documento.FechaAlta = Promocion[0].FechaRecepcion;
                        documento.numExpediente = Promocion[0].numExpediente;
                        documento.TipoDocumento = Promocion[0].Etapa;
                        documento.idTipoDocumento = idTipo;
                        documento.totalDocumento = Promocion.Count();
                        resultado.Correcto = true;
                        resultado.Objeto = documento;
                    }
                    else
                    {
                        resultado.Correcto = false;
                    }

                    break;
                case 2:
                    // ObtenerAcuerdo gives the first matching row, or null when the procedure
                    // returns none.
                    csp_ListaAcuerdo_Result acuerdo = ObtenerAcuerdo(idDocumento);
                    if (acuerdo != null)
                    {
                        resultado.Correcto = true;
                        resultado.Objeto = acuerdo;
                    }
                    else
                    {
                        resultado.Correcto = false;
                    }
                    break;
                case 3:
                    csp_ListaNotificacion_Result notificacion = db.csp_ListaNotificacion(idDocumento).FirstOrDefault();
                    if (notificacion != null)
                    {
                        resultado.Correcto = true;
                        resultado.Objeto = notificacion;
                    }
                    else
                    {
                        resultado.Correcto = false;
                    }
                    break;
            }
            // AllowGet is needed because MVC refuses to send a JSON result on a GET request
            // without it.
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public csp_ListaAcuerdo_Result ObtenerAcuerdo(int idAcuerdo)
        {
            return db.csp_ListaAcuerdo(idAcuerdo).FirstOrDefault();
        }
    }
}
