/*
 * Renders court cover sheets and receipts as PDF files with local RDLC reports, saves them under
 * the Acuses folder and answers with a JSON Resultado that carries the relative file path. Each
 * action runs the same steps: it loads rows from stored procedures, wraps them in ReportDataSource
 * objects whose names match the report's datasets, renders to PDF, and writes the bytes through
 * MapearRutaEnCarpeta. That call keeps the output inside the folder. GenerarAcuse also builds a QR
 * image from receipt data and binds it as an extra dataset. Any exception along the way is caught
 * and returned as Correcto = false rather than as an HTTP error.
 */
using Newtonsoft.Json;
using Oware.Util;
using Reexpediciones.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using QRCoder;
using Microsoft.Reporting.WebForms;
using Classes;
using Newtonsoft.Json.Linq;
using System.ServiceModel.Security.Tokens;
using System.Web.UI;
using System.Security.Policy;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Resolves both virtual paths to absolute ones and rejects the file path unless it starts
        /// with the folder path. The folder gets exactly one trailing separator, so
        /// "~/Acuses/x.pdf" passes but a sibling such as "~/Acuses2/x.pdf" or a name holding ".."
        /// that climbs out of the folder fails. The comparison ignores case, which suits Windows
        /// file systems.
        /// </summary>
        private string MapearRutaEnCarpeta(string carpetaVirtual, string rutaVirtual)
        {
            // Trimming and then appending the separator turns both "C:\site\Acuses" and
            // "C:\site\Acuses\" into the same prefix.
            string carpeta = Path.GetFullPath(Server.MapPath(carpetaVirtual)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string ruta = Path.GetFullPath(Server.MapPath(rutaVirtual));
            if (!ruta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase))
            {
                // Callers run this inside their try blocks, so the exception comes back to the
                // client as a failed Resultado.
                throw new ArgumentException("La ruta del archivo no es válida.", "rutaVirtual");
            }
            return ruta;
        }
        public ActionResult GenerarCaratula(int idNumExpediente, string NumExpediente)
        {
            ReportViewer ReportViewer1 = new ReportViewer();
            db.Configuration.ProxyCreationEnabled = false;
            // Only the part before the first 'y' is kept, so "123/2020 y 124/2020" becomes
            // "123/2020" for the file name. The split is on the lowercase letter, not on the word.
            if (NumExpediente.Split('y').Count() > 1)
            {
                NumExpediente = NumExpediente.Split('y')[0].Trim();
            }
            Resultado r = new Resultado();
            string reportType, mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            try
            {
                var listaActor = db.csp_rpt_AcuseActores(idNumExpediente).ToList();

                // The cover sheet shows no annexes. The empty list still goes to the report so
                // that its DsAnexos dataset has a bound source.
                var listaAnexo = new List<csp_rpt_AcuseAnexos_Etapa_Result>();

                var listaAutoridad = db.csp_rpt_AcuseAutoridades(idNumExpediente).ToList();
                var listaExpediente = db.csp_rpt_AcuseExpediente(idNumExpediente).ToList();
                var listaTercero = db.csp_rpt_AcuseTerceros(idNumExpediente).ToList();

                string pathAcuse = "~/Acuses/";

                ReportViewer1.LocalReport.DataSources.Clear();
                ReportViewer1.LocalReport.ReportPath = "";
                ReportViewer1.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptCaratula.rdlc");

                // The first argument of each ReportDataSource must match a dataset name defined in
                // rptCaratula.rdlc. The Get helpers convert the procedure results into a form the
                // report accepts.
                ReportDataSource rdActor = new ReportDataSource("DsActores", GetActor(listaActor));
                ReportDataSource rdAutoridad = new ReportDataSource("DsAutoridades", GetAutoridad(listaAutoridad));
                ReportDataSource rdAnexo = new ReportDataSource("DsAnexos", GetAnexo(listaAnexo));
                ReportDataSource rdExpediente = new ReportDataSource("DsExpediente", GetExpediente(listaExpediente));
                ReportDataSource rdTercero = new ReportDataSource("DsTerceros", GetTercero(listaTercero));

                ReportViewer1.LocalReport.DataSources.Add(rdActor);
                ReportViewer1.LocalReport.DataSources.Add(rdAutoridad);
                ReportViewer1.LocalReport.DataSources.Add(rdAnexo);
                ReportViewer1.LocalReport.DataSources.Add(rdExpediente);
                ReportViewer1.LocalReport.DataSources.Add(rdTercero);

                ReportViewer1.LocalReport.Refresh();

                byte[] reporte = null;

                reporte = ReportViewer1.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);


                // Slashes in the case number would otherwise act as folder separators. For
                // example, "123/2020" gives "~/Acuses/Caratula_123_2020.pdf". A file with the same
                // case number is overwritten.
                string filesavepath = pathAcuse + "Caratula_" + NumExpediente.Replace("/", "_") + ".pdf";

                System.IO.File.WriteAllBytes(MapearRutaEnCarpeta(pathAcuse, filesavepath), reporte);

                // Removing "~/" gives a site-relative path such as "Acuses/Caratula_123_2020.pdf"
                // for the client to open.
                r.Objeto = filesavepath.Replace("~/", "");

                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
            }
            // AllowGet lets these GET requests receive the JSON body.
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult GenerarAcuse(int idNumExpediente, string NumExpediente, int Parte, int Etapa, int? Consecutivo = null)
        {
            ReportViewer ReportViewer2 = new ReportViewer();
            if (Etapa == 0)
            {
                // Stage 0 is handed to GenerarAcuseCorrespondencia, and its result is returned as
                // is. The case-number trimming and the try block below do not apply to it.
                return GenerarAcuseCorrespondencia(idNumExpediente);
            }
            else
            {
                if (NumExpediente.Split('y').Count() > 1)
                {
                    NumExpediente = NumExpediente.Split('y')[0].Trim();
                }
                Resultado r = new Resultado();
                string reportType, mimeType, encoding, extension;
                string[] streams;
                Warning[] warnings;
                try
                {
                    // If no case has this id, exp is null and the next line throws. The catch then
                    // turns that into a failed Resultado.
                    var exp = db.Expediente.Where(e => e.id == idNumExpediente).FirstOrDefault();

                    string pathAcuse = "~/Acuses/";
                    string concepto; string textoQR;
                    // Type 4 uses the PRA receipt layout. It binds substantiating-authority and
                    // presunto-responsable data where the other branch binds actors and
                    // authorities. The anexo, expediente and tercero sources are shared by both
                    // branches.
                    if (exp.idTipoDemanda != 4)
                    {
                        var listaActor = db.csp_rpt_AcuseActores(idNumExpediente).ToList();

                        // Parte, Etapa and Consecutivo select the annexes for this one filing. A
                        // null Consecutivo is passed through to the procedure unchanged.
                        var listaAnexo = db.csp_rpt_AcuseAnexos_Etapa(idNumExpediente, Parte, Etapa, Consecutivo).ToList();

                        var listaAutoridad = db.csp_rpt_AcuseAutoridades(idNumExpediente).ToList();
                        var listaExpediente = db.csp_rpt_AcuseExpediente(idNumExpediente).ToList();
                        var listaTercero = db.csp_rpt_AcuseTerceros(idNumExpediente).ToList();

                        ReportViewer2.LocalReport.DataSources.Clear();
                        ReportViewer2.LocalReport.ReportPath = "";
                        ReportViewer2.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptAcuse.rdlc");

                        ReportDataSource rdActor = new ReportDataSource("DsActores", GetActor(listaActor));
                        ReportDataSource rdAutoridad = new ReportDataSource("DsAutoridades", GetAutoridad(listaAutoridad));
                        ReportDataSource rdAnexo = new ReportDataSource("DsAnexos", GetAnexo(listaAnexo));
                        ReportDataSource rdExpediente = new ReportDataSource("DsExpediente", GetExpediente(listaExpediente));
                        ReportDataSource rdTercero = new ReportDataSource("DsTerceros", GetTercero(listaTercero));

                        ReportViewer2.LocalReport.DataSources.Add(rdActor);
                        ReportViewer2.LocalReport.DataSources.Add(rdAutoridad);
                        ReportViewer2.LocalReport.DataSources.Add(rdAnexo);
                        ReportViewer2.LocalReport.DataSources.Add(rdExpediente);
                        ReportViewer2.LocalReport.DataSources.Add(rdTercero);

                        // The first annex row gives the stage name used for the QR text and the
                        // file name. If the filing has no annexes, indexing [0] throws and the
                        // request fails.
                        concepto = listaAnexo[0].Etapa;

                        // The QR text has one field per line: reception date, case number, folio,
                        // concept, whether the original was signed, and the summed Cantidad of all
                        // annex rows. For example, two rows with quantities 3 and 2 give "Total de
                        // Anexos: 5".
                        textoQR = "Fecha: " + listaAnexo[0].FechaRecepcion.ToString("dd/MM/yyyy HH:mm") + " hrs.\nNo. juicio: " + listaExpediente[0].numExpediente + "\nNo.Folio: " + listaExpediente[0].Consecutivo +
                            "\nConcepto: " + concepto + "\nDemanda con firma autógrafa: " + listaExpediente[0].DocumentosOriginal + "\nTotal de Anexos: " + listaAnexo.Sum(a => a.Cantidad).ToString();
                    }
                    else
                    {
                        var listaAutoridadSus = db.csp_rpt_AcuseAutoridadSustanciadora(idNumExpediente).ToList();

                        var listaAnexo = db.csp_rpt_AcuseAnexos_Etapa(idNumExpediente, Parte, Etapa, Consecutivo).ToList();

                        var listaPresunto = db.csp_rpt_AcusePresuntoResponsable(idNumExpediente).ToList();
                        var lstexpediente = db.csp_rpt_AcuseExpediente(idNumExpediente).ToList();
                        var listaTercero = db.csp_rpt_AcuseTerceros(idNumExpediente).ToList();

                        ReportViewer2.LocalReport.DataSources.Clear();
                        ReportViewer2.LocalReport.ReportPath = "";
                        ReportViewer2.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptAcusePRA.rdlc");

                        ReportDataSource rdAutoridadSus = new ReportDataSource("DsAutoridadSus", GetrptAcuseAutoridadSustanciadora(listaAutoridadSus));
                        ReportDataSource rdPresunto = new ReportDataSource("DsPresuntoRes", GetrptPresuntoResponasble(listaPresunto));
                        ReportDataSource rdAnexo = new ReportDataSource("DsAnexos", GetAnexo(listaAnexo));
                        ReportDataSource rdExpediente = new ReportDataSource("DsExpediente", GetExpediente(lstexpediente));
                        ReportDataSource rdTercero = new ReportDataSource("DsTerceros", GetTercero(listaTercero));

                        ReportViewer2.LocalReport.DataSources.Add(rdAutoridadSus);
                        ReportViewer2.LocalReport.DataSources.Add(rdPresunto);
                        ReportViewer2.LocalReport.DataSources.Add(rdAnexo);
                        ReportViewer2.LocalReport.DataSources.Add(rdExpediente);
                        ReportViewer2.LocalReport.DataSources.Add(rdTercero);

                        concepto = listaAnexo[0].Etapa;

                        // This format adds the AM/PM designator after the 24-hour time, so it
                        // differs from the other branch's "dd/MM/yyyy HH:mm".
                        textoQR = "Fecha: " + listaAnexo[0].FechaRecepcion.ToString("dd/MM/yyyy HH:mm tt") + " hrs.\nNo. juicio: " + lstexpediente[0].numExpediente + "\nNo.Folio: " + lstexpediente[0].Consecutivo +
                            "\nConcepto: " + concepto + "\nDemanda con firma autógrafa: " + lstexpediente[0].DocumentosOriginal + "\nTotal de Anexos: " + listaAnexo.Sum(a => a.Cantidad).ToString();
                    }

                    // The typed dataset holds a single QRCode row whose Image column carries the
                    // generated code. That table is bound as DsQR, which both receipt layouts
                    // receive.
                    OficialiaOD data = new OficialiaOD();

                    var Qr = data.QRCode.NewQRCodeRow();
                    Qr.Image = ObtenerQR(textoQR);
                    data.QRCode.AddQRCodeRow(Qr);

                    ReportDataSource rd = new ReportDataSource();
                    rd.Name = "DsQR";
                    rd.Value = data.QRCode;

                    ReportViewer2.LocalReport.DataSources.Add(rd);

                    ReportViewer2.LocalReport.Refresh();

                    byte[] reporte = null;

                    reporte = ReportViewer2.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);


                    // The file is named after the stage text from the database, so each stage of a
                    // case gets its own receipt. For example, stage "Demanda" and case "123/2020"
                    // give "Demanda_123_2020.pdf". Text that would leave the Acuses folder is
                    // rejected by MapearRutaEnCarpeta.
                    string filesavepath = pathAcuse + concepto + "_" + NumExpediente.Replace("/", "_") + ".pdf";

                    System.IO.File.WriteAllBytes(MapearRutaEnCarpeta(pathAcuse, filesavepath), reporte);

                    r.Objeto = filesavepath.Replace("~/", "");

                    r.Correcto = true;
                }
                catch (Exception ex)
                {
                    r.Correcto = false;
                    r.Excepcion = ex;
                }
                return Json(r, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Builds the cover for a direct-amparo notebook from the rows returned for the promotion.
        /// The PDF is rendered before the file name is known.
        /// </summary>
        public ActionResult GenerarCaratulaCuadeAmpDir(int idPromocion)
        {
            ReportViewer ReportViewer1 = new ReportViewer();
            Resultado r = new Resultado();
            string reportType, mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            try
            {
                var listaCuaderno = db.csp_ListaCuadernoAmparoDirecto(idPromocion, null).ToList();
                string pathAcuse = "~/Acuses/";

                ReportViewer1.LocalReport.DataSources.Clear();
                ReportViewer1.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadAmpDir.rdlc");

                ReportDataSource rdCuaderno = new ReportDataSource("DsCuadernoAmpDir", GetCuadAmpDir(listaCuaderno));
                ReportViewer1.LocalReport.DataSources.Add(rdCuaderno);
                ReportViewer1.LocalReport.Refresh();
                byte[] reporte = null;
                reporte = ReportViewer1.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);

                // No separator follows the prefix, so case "45/2021" gives
                // "Caratula_CuadernoAmparoDireto45_2021.pdf". If the procedure returns no rows,
                // [0] throws after rendering and nothing is written.
                string filesavepath = pathAcuse + "Caratula_CuadernoAmparoDireto" + listaCuaderno[0].numExpediente.Replace("/", "_") + ".pdf";
                System.IO.File.WriteAllBytes(MapearRutaEnCarpeta(pathAcuse, filesavepath), reporte);
                r.Objeto = filesavepath.Replace("~/", "");
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Mirrors the direct-amparo action but uses the indirect-amparo procedure, the indirect
        /// report file and the DsCuadernoAmpInd dataset name.
        /// </summary>
        public ActionResult GenerarCaratulaCuadeAmpInd(int idPromocion)
        {
            ReportViewer ReportViewer1 = new ReportViewer();
            Resultado r = new Resultado();
            string reportType, mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            try
            {
                var listaCuaderno = db.csp_ListaCuadernoAmparoIndirecto(idPromocion, null).ToList();
                string pathAcuse = "~/Acuses/";

                ReportViewer1.LocalReport.DataSources.Clear();
                ReportViewer1.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadAmpInd.rdlc");

                ReportDataSource rdCuaderno = new ReportDataSource("DsCuadernoAmpInd", GetCuadAmpInd(listaCuaderno));
                ReportViewer1.LocalReport.DataSources.Add(rdCuaderno);
                ReportViewer1.LocalReport.Refresh();
                byte[] reporte = null;
                reporte = ReportViewer1.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);

                // The naming scheme is the same as for direct amparo, with the indirect prefix,
                // and an empty result list fails here in the same way.
                string filesavepath = pathAcuse + "Caratula_CuadernoAmparoIndireto" + listaCuaderno[0].numExpediente.Replace("/", "_") + ".pdf";
                System.IO.File.WriteAllBytes(MapearRutaEnCarpeta(pathAcuse, filesavepath), reporte);
                r.Objeto = filesavepath.Replace("~/", "");
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
    }
}
