/*
 * Gives the documents of one case file back as JSON inside a Resultado envelope, and copies
 * DocumentosSent records into DocumentoJson objects field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.Entity;
using Oware.Util;
using Reexpediciones.Models;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Configuration;
using System.ServiceModel.Description;
using System.IO.Compression;
using System.Security.Cryptography;
using Reexpediciones.Models.Oficialia;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;


using System.Net.Http;
using System.Net.Http.Headers;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller {

        public ActionResult ObtenerDocumentos(int idExpediente)
        {
            Resultado resultado = new Resultado();

            SentenciasEntities db_Sentencias = new SentenciasEntities();
            // With proxies off, the rows come back as plain objects, so the JSON serializer does
            // not walk lazy-loading proxies.
            db_Sentencias.Configuration.ProxyCreationEnabled = false;

            try
            {

                // Errors from the stored procedure are caught below, so the caller always gets a
                // Resultado with Correcto false instead of an HTTP error.
                resultado.Objeto = db_Sentencias.csp_ListaDocumentosExpediente(idExpediente).ToList();
                resultado.Correcto = true;
            }
            catch (Exception exc)
            {
                resultado.Correcto = false;
                resultado.Excepcion = exc;
                resultado.Mensaje = exc.Message;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// An empty input list gives an empty result. Note that idPromocion is copied into
        /// idNumExpediente.
        /// </summary>
        public List<DocumentoJson> ConvertirDoc(List<DocumentosSent> docs2)
        {
            List<DocumentoJson> lista = new List<DocumentoJson>();
            DocumentoJson doc = new DocumentoJson();
            foreach (var item in docs2)
            {
                doc.id = item.id;
                doc.idTipoDoc = item.idTipoDoc;
                doc.idNumExpediente = item.idPromocion;

                doc.idAnexo = item.idAnexo;
                doc.RutaRemota = item.RutaRemota;
                doc.RutaRemotaPub = item.RutaRemotaPub;
                doc.FechaAregado = item.FechaAregado;
                doc.IdUsuarioAgregado = item.IdUsuarioAgregado;

                lista.Add(doc);
                // A fresh object per item keeps the list entries apart; reusing one instance would
                // leave every entry holding the last item's values.
                doc = new DocumentoJson();
            }

            return lista;
        }


    }
}
