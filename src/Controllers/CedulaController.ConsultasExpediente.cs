/*
 * Three JSON endpoints look up a case file from a search string and user id by calling a stored
 * procedure, then gather related records into one list that is returned inside a Resultado. Each
 * builds that list in the same order: the procedure rows, the documents joined through promotions
 * on the case number, and the magistrates of the row's area. When a second-instance record exists,
 * it is added with its tocas merged into one text. The first endpoint also appends amparo appeals.
 * The third passes documents through ConvertirDoc and, when no case file matches, falls back to a
 * search of agreement lists, so Mensaje "1" or "2" tells the client which shape Objeto holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Oware.Util;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class CedulaController : Controller
    {
        /// <summary>
        /// When the procedure returns no rows, the response has Correcto false and Objeto is never
        /// set.
        /// </summary>
        public ActionResult ConsultarExpedienteSegProy(string Cadena, int idSala = 0, int idUsuario = 0)
        {
            Resultado res = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            // Turning proxies off lets entities loaded through db serialize as plain objects in
            // the Json result.
            db.Configuration.ProxyCreationEnabled = false;
            var result = new SentenciasEntities().csp_Buscar_Expediente_seg_recAmp_proy_new(Cadena, idUsuario).ToList();
            if (result.Count > 0)
            {
                List<object> lista = new List<object>();
                res.Correcto = true;
                lista.Add(result);
                // Only the first procedure row drives the related lookups, while every row still
                // reaches the client at index 0 of the list.
                long idPrimeraInstancia = result[0].id;
                int idExpediente = result[0].idExpediente;
                List<DocumentosSent> documentos;
                    // Documents are linked to the case through Promociones.idNumExpediente,
                    // matched against the row's idExpediente, and are ordered by idTipoDoc.
                    var qry =
              from doc in db.DocumentosSent
              join p in db.Promociones on doc.idPromocion equals p.id
              where p.idNumExpediente == idExpediente
              orderby doc.idTipoDoc
              select doc;

                   documentos = qry.ToList();
                
                long idArea = result[0].idArea;
                lista.Add(documentos);
                List<Magistrados> mag = db.Magistrados.Where(m => m.idArea == idArea).ToList();
                lista.Add(mag);
                // Second-instance records are matched on the row's id, not on idExpediente, and
                // only the first match is processed below.
                List<Segunda_Instancia> sa = db.Segunda_Instancia.Where(s => s.idNumExpediente == idPrimeraInstancia).ToList();
                if (sa.Count > 0)
                {
                    string textoTocas = "";
                    // The id is converted to int through its string form, so a value outside the
                    // int range would throw here.
                    int aux = int.Parse(sa[0].id.ToString());
                    List<TOCAS> toc = db.TOCAS.Where(t => t.idSegunda == aux).ToList();
                    // From here aux counts the tocas already appended to the text.
                    aux = 0;
                    foreach (TOCAS tt in toc)
                    {
                        // Tocas A, B, C and D give "A y sus acumulados B, C, D": the phrase goes
                        // before the second toca and commas go before later ones. A single toca
                        // gives just its own text, and no tocas give an empty string.
                        if (aux == 1)
                        {
                            textoTocas = textoTocas + " y sus acumulados ";
                        }
                        else if (aux > 1)
                        {
                            textoTocas = textoTocas + ", ";
                        }
                        textoTocas = textoTocas + tt.TOCA;
                        aux++;
                    }
                    sa[0].TOCA = textoTocas;
                    // Clearing the collection makes the serialized record carry the joined text in
                    // TOCA instead of the toca list.
                    sa[0].TOCAS = null;
                    lista.Add(sa);
                    // Amparo appeals are searched only when a second-instance record exists and
                    // are appended only if found, so the list ends with three, four or five
                    // entries.
                    List<Recurso_Amparo> ra = db.Recurso_Amparo.Where(a1 => a1.idNumExpediente == idPrimeraInstancia).ToList();
                    if (ra.Count > 0)
                    {
                        lista.Add(ra);
                    }
                }
                res.Objeto = lista;

                // "1" marks Objeto as the case-file list built above.
                res.Mensaje = "1";
            }
            else
            {
                res.Correcto = false;
            }

            return Json(res, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Follows the same steps as ConsultarExpedienteSegProy with a different procedure and
        /// without the amparo lookup.
        /// </summary>
        public ActionResult ConsultarExpedienteSeg(string Cadena, int idSala = 0, int idUsuario = 0)
        {
            Resultado res = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;
            var result = new SentenciasEntities().csp_Buscar_Expediente_Seg_proy_new(Cadena, idUsuario).ToList();
            if (result.Count > 0)
            {
                List<object> lista = new List<object>();
                res.Correcto = true;
                lista.Add(result);
                long idPrimeraInstancia = result[0].id;
                int idExpediente = result[0].idExpediente;
                List<DocumentosSent> documentos;
                var qry =
          from doc in db.DocumentosSent
          join p in db.Promociones on doc.idPromocion equals p.id
          where p.idNumExpediente == idExpediente
          orderby doc.idTipoDoc
          select doc;

                documentos = qry.ToList();

                // Here magistrates are filtered by the row's idSala, compared against
                // Magistrados.idArea.
                long idArea = result[0].idSala;
                lista.Add(documentos);
                List<Magistrados> mag = db.Magistrados.Where(m => m.idArea == idArea).ToList();
                lista.Add(mag);
                List<Segunda_Instancia> sa = db.Segunda_Instancia.Where(s => s.idNumExpediente == idPrimeraInstancia).ToList();
                if (sa.Count > 0)
                {
                    string textoTocas = "";
                    int aux = int.Parse(sa[0].id.ToString());
                    List<TOCAS> toc = db.TOCAS.Where(t => t.idSegunda == aux).ToList();
                    aux = 0;
                    foreach (TOCAS tt in toc)
                    {
                        if (aux == 1)
                        {
                            textoTocas = textoTocas + " y sus acumulados ";
                        }
                        else if (aux > 1)
                        {
                            textoTocas = textoTocas + ", ";
                        }
                        textoTocas = textoTocas + tt.TOCA;
                        aux++;
                    }
                    sa[0].TOCA = textoTocas;
                    // Clearing the collection after copying the joined text keeps the toca list
                    // out of the JSON.
                    sa[0].TOCAS = null;
                    lista.Add(sa);
                }
                res.Objeto = lista;
                res.Mensaje = "1";
            }
            else
            {
                res.Correcto = false;
            }
            return Json(res, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Only this endpoint reads idSala, and it does so only in the fallback search.
        /// </summary>
        public ActionResult ConsultaExpedientePri(string Cadena, int idSala = 0, int idUsuario = 0)
        {
            Resultado res = new Resultado();
            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;
            var result = new SentenciasEntities().csp_Buscar_Expediente_proy_new(Cadena, idUsuario).ToList();
            if (result.Count > 0)
            {
                List<object> lista = new List<object>();
                res.Correcto = true;
                lista.Add(result);
                long idPrimeraInstancia = result[0].id;
                int idExpediente = result[0].idExpediente;
                List<DocumentosSent> documentos;
                var qry =
          from doc in db.DocumentosSent
          join p in db.Promociones on doc.idPromocion equals p.id
          where p.idNumExpediente == idExpediente
          orderby doc.idTipoDoc
          select doc;

                documentos = qry.ToList();

                long idArea = result[0].idArea;
                // Unlike the other two endpoints, the documents are added after conversion by
                // ConvertirDoc rather than as entities.
                lista.Add(ConvertirDoc(documentos));

                List<Magistrados> mag = db.Magistrados.Where(m => m.idArea == idArea).ToList();
                lista.Add(mag);
                List<Segunda_Instancia> sa = db.Segunda_Instancia.Where(s => s.idNumExpediente == idPrimeraInstancia).ToList();
                if (sa.Count > 0)
                {
                    string textoTocas = "";
                    int aux = int.Parse(sa[0].id.ToString());
                    List<TOCAS> toc = db.TOCAS.Where(t => t.idSegunda == aux).ToList();
                    aux = 0;
                    foreach(TOCAS tt in toc)
                    {
                        if (aux == 1)
                        {
                            textoTocas = textoTocas + " y sus acumulados ";
                        }
                        else if (aux > 1)
                        {
                            textoTocas = textoTocas + ", ";
                        }
                        textoTocas = textoTocas + tt.TOCA;
                        aux++;
                    }
                    sa[0].TOCA = textoTocas;
                    sa[0].TOCAS = null;
                    lista.Add(sa);
                }
                res.Objeto = lista;
                res.Mensaje = "1";
            }
            else
            {
                //Busca una cadena en lista de acuerdos
                var listas = new ListasAcuerdosEntities().csp_Buscar_Lista_sala(Cadena,idSala).ToList();
                // Correcto is false only when neither the case-file search nor the agreement-list
                // search finds rows.
                if (listas.Count > 0)
                {
                    //Se establece la propiedad
                    res.Correcto = true;
                    //La lista se coloca en el objeto resultado
                    res.Objeto = listas;
                    //Se envía la bandera para especificar a qué listas pertenece
                    res.Mensaje = "2";
                }
                else
                {
                    res.Correcto = false;
                } 
            }
            // AllowGet is needed because MVC refuses to return JSON to GET requests without it.
            return Json(res, JsonRequestBehavior.AllowGet);
        }
    }
}
