/*
 * Four controller actions build PDF documents: one exhorto receipt and three cuaderno cover
 * sheets. Each action fetches rows through stored procedures on db and wraps them in
 * ReportDataSource objects. It then renders an RDLC local report to PDF and writes the bytes under
 * ~/Acuses/. The file name comes from a case, cuaderno or expediente number, so a later request
 * with the same number replaces the earlier PDF. Each action answers with a Resultado serialized
 * as JSON, holding the site-relative path on success or the caught exception when a step inside
 * the try fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Nornevel.Util;
using Reexpediciones.Models;
using Microsoft.Reporting.WebForms;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        #region Generar Acuse
        /// <summary>
        /// Builds the exhorto receipt from two procedure results, the exhorto rows and their
        /// annexes. idExhorto is nullable and passed unchanged to both procedures. The JSON reply
        /// is allowed over GET, so the client can fetch it with a plain GET request.
        /// </summary>
        public ActionResult GenerarAcuseExhorto(int? idExhorto)
        {
            // Disables Entity Framework proxy creation on db. The setting is not restored
            // afterwards, so it also applies to later queries made through the same context.
            db.Configuration.ProxyCreationEnabled = false;
            ReportViewer reportViewer = new ReportViewer();
            Resultado result = new Resultado();
            // These five locals are filled by the out parameters of Render and are not read
            // afterwards.
            string mimeType = "";
            string encoding = "";
            string fileNameExtension = "";
            string[] streams = null;
            Warning[] warnings = null;

            try
            {
                // ToList runs each procedure at once, so database errors are raised inside the try
                // and come back as the Resultado exception.
                var rpts_exhorto = db.csp_rpt_AcuseExhorto(idExhorto).ToList();
                var rpts_anexos = db.csp_rpt_AcuseAnexos_Exhorto(idExhorto).ToList();

                // The path keeps the ~ prefix so that Server.MapPath can resolve it to disk for
                // writing. Stripping ~/ later gives the relative link that is returned to the
                // client.
                var rutaAcuses = "~/Acuses/";



                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.ReportPath = "";
                reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptAcuseExhorto.rdlc");


                // Data source names must match the dataset names in the RDLC file. If a dataset is
                // left without a source, rendering throws and the catch reports it.
                ReportDataSource DSExhorto = new ReportDataSource("DSExhorto", this.GetrptExhorto(rpts_exhorto));
                ReportDataSource DSAnexos = new ReportDataSource("DSAnexos", this.GetrptAnexoExhorto(rpts_anexos));

                // Data sources are looked up by name, so the order of these Add calls has no
                // effect.
                reportViewer.LocalReport.DataSources.Add(DSAnexos);
                reportViewer.LocalReport.DataSources.Add(DSExhorto);
                reportViewer.LocalReport.Refresh();

                // Rendering to PDF with null device info returns the whole document as one byte
                // array. Errors in the report definition or its data throw here.
                var pdf = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                // Row 0 supplies the file name; an empty procedure result throws here and is
                // reported through the catch. Slashes and backslashes become underscores so the case
                // number stays a single file name, e.g. "123/2020" gives EXHORTO123_2020.pdf.
                var path = rutaAcuses + "EXHORTO" + rpts_exhorto[0].NoJuicio.Replace("/", "_").Replace("\\", "_") + ".pdf";

                // MapPath turns the virtual path into a physical one. If the Acuses folder does
                // not exist, WriteAllBytes throws DirectoryNotFoundException and the catch reports
                // it.
                System.IO.File.WriteAllBytes(Server.MapPath(path), pdf);
                // For example, ~/Acuses/EXHORTO123_2020.pdf becomes Acuses/EXHORTO123_2020.pdf, a
                // path relative to the site root.
                result.Objeto = path.Replace("~/", "");
                result.Correcto = true;
            }
            catch (Exception ex)
            {

                // The exception object itself goes into the JSON reply, with Correcto false and
                // Objeto left unset.
                result.Correcto = false;
                result.Excepcion = ex;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the cover sheet for a cuaderno de antecedentes from a single data source. The
        /// file is named from the NumCuaderno of row 0, with both kinds of slash replaced as in the
        /// exhorto receipt. An empty list makes listaCuaderno[0] throw, and the catch reports it.
        /// </summary>
        public ActionResult GenerarCaratulaAntecedente(int idPromocion)
        {


            ReportViewer reportViewer = new ReportViewer();
            Resultado result = new Resultado();
            string mimeType = "";
            string encoding = "";
            string fileNameExtension = "";
            string[] streams = null;
            Warning[] warnings = null;

            try
            {

                var listaCuaderno = db.csp_ListaCuadernoAntecedentes(idPromocion).ToList();
                var rutaAcuses = "~/Acuses/";



                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadAnte.rdlc");


                ReportDataSource Dscaratula = new ReportDataSource("DsCuadernoAntecedente", this.GetrptCuadAnte(listaCuaderno));

                reportViewer.LocalReport.DataSources.Add(Dscaratula);
                reportViewer.LocalReport.Refresh();

                var pdf = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                var path = rutaAcuses + "Caratula_CuadernoAntecedente" + listaCuaderno[0].NumCuaderno.Replace("/", "_").Replace("\\", "_") + ".pdf";

                System.IO.File.WriteAllBytes(Server.MapPath(path), pdf);
                result.Objeto = path.Replace("~/", "");
                result.Correcto = true;
            }
            catch (Exception ex)
            {

                result.Correcto = false;
                result.Excepcion = ex;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the cover sheet for a cuaderno de inejecución. The promotion is joined to its
        /// expediente before the try block, so a database error in that query propagates instead of
        /// becoming a Resultado.
        /// </summary>
        public ActionResult GenerarCaratulaCuadeInej(int idPromocion)
        {


            ReportViewer reportViewer = new ReportViewer();
            Resultado result = new Resultado();

            var expediente = (from e in db.Expediente
                              join p in db.Promociones on e.id equals p.idNumExpediente
                              where p.id == idPromocion
                              select e).FirstOrDefault();

            // FirstOrDefault yields null when no promotion matches idPromocion: a Resultado with
            // Correcto false says so.
            if (expediente == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La promoción no existe" }, JsonRequestBehavior.AllowGet);
            int idExpediente = expediente.id;

            var numExpediente = expediente.numExpediente;

            string mimeType = "";
            string encoding = "";
            string fileNameExtension = "";
            string[] streams = null;
            Warning[] warnings = null;

            try
            {
                var rpts_actor = db.csp_rpt_AcuseActores(idExpediente).ToList();
                // The annex list is created empty rather than queried, so the DsAnexos dataset is
                // always bound with zero rows.
                var rpts_anexosetapa = new List<csp_rpt_AcuseAnexos_Etapa_Result>();
                var rpts_autoridad = db.csp_rpt_AcuseAutoridades(idExpediente).ToList();
                // The cuaderno list is keyed by the promotion, while actors, authorities and third
                // parties are keyed by the expediente id found above.
                var rpts_cuadernoInejecucion = db.csp_ListaCuadernoInejecucion(idPromocion).ToList();
                var rpts_tercero = db.csp_rpt_AcuseTerceros(idExpediente).ToList();
                var rutaAcuses = "~/Acuses/";



                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.ReportPath = "";
                reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadInej.rdlc");



                ReportDataSource DsActores = new ReportDataSource("DsActores", this.GetActor(rpts_actor));
                ReportDataSource DsAutoridad = new ReportDataSource("DsAutoridades", this.GetAutoridad(rpts_autoridad));
                ReportDataSource DsAnexos = new ReportDataSource("DsAnexos", this.GetAnexo(rpts_anexosetapa));
                ReportDataSource DSCuaderno = new ReportDataSource("DsCuaderno", this.GetCuaderno(rpts_cuadernoInejecucion));
                ReportDataSource DsTerceros = new ReportDataSource("DsTerceros", this.GetTercero(rpts_tercero));


                reportViewer.LocalReport.DataSources.Add(DsActores);
                reportViewer.LocalReport.DataSources.Add(DsAutoridad);
                reportViewer.LocalReport.DataSources.Add(DsAnexos);
                reportViewer.LocalReport.DataSources.Add(DSCuaderno);
                reportViewer.LocalReport.DataSources.Add(DsTerceros);
                reportViewer.LocalReport.Refresh();

                var pdf = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                // The name uses the expediente number, not the cuaderno number. For example,
                // 45/2021 gives CaratulaCuadernoInejecucion_45_2021.pdf, so every inejecución
                // cuaderno of one expediente writes to the same file. A null numExpediente throws
                // and is caught.
                var path = rutaAcuses + "CaratulaCuadernoInejecucion_" + numExpediente.Replace("/", "_") + ".pdf";

                System.IO.File.WriteAllBytes(Server.MapPath(path), pdf);
                result.Objeto = path.Replace("~/", "");
                result.Correcto = true;
            }
            catch (Exception ex)
            {

                result.Correcto = false;
                result.Excepcion = ex;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Follows the same flow as the inejecución cover, but uses the execution cuaderno list and
        /// adds a QR image data source.
        /// </summary>
        public ActionResult GenerarCaratulaCuadEjec(int idPromocion)
        {

            ReportViewer reportViewer = new ReportViewer();
            Resultado result = new Resultado();

            var expediente = (from e in db.Expediente
                              join p in db.Promociones on e.id equals p.idNumExpediente
                              where p.id == idPromocion
                              select e).FirstOrDefault();

            if (expediente == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La promoción no existe" }, JsonRequestBehavior.AllowGet);
            int idExpediente = expediente.id;

            var numExpediente = expediente.numExpediente;

            string mimeType = "";
            string encoding = "";
            string fileNameExtension = "";
            string[] streams = null;
            Warning[] warnings = null;

            try
            {
                var rpts_actor = db.csp_rpt_AcuseActores(idExpediente).ToList();
                var rpts_anexosetapa = new List<csp_rpt_AcuseAnexos_Etapa_Result>();
                var rpts_autoridad = db.csp_rpt_AcuseAutoridades(idExpediente).ToList();
                // This list needs at least one row, because the QR text below reads its row 0. An
                // empty result throws into the catch before the report is set up. FechaInicio is
                // written as dd/MM/yyyy, for example 05/03/2021.
                var rpts_cuadernoEjecucion = db.csp_ListaCuadernoEjecucion(idPromocion).ToList();
                var rpts_tercero = db.csp_rpt_AcuseTerceros(idExpediente).ToList();
                var rutaAcuses = "~/Acuses/";


                //Data QR Ejecucion
                var qrString = "Documento: Cuaderno de Ejecución\n" + "Expediente: " + rpts_cuadernoEjecucion[0].numExpediente + "\n" + "Número de Cuaderno: " + rpts_cuadernoEjecucion[0].NumCuaderno + "\n" + "Fecha Inicio: " + rpts_cuadernoEjecucion[0].FechaInicio.ToString("dd/MM/yyyy");

                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.ReportPath = "";
                reportViewer.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadEje.rdlc");



                ReportDataSource DsActores = new ReportDataSource("DsActores", this.GetActor(rpts_actor));
                ReportDataSource DsAutoridad = new ReportDataSource("DsAutoridades", this.GetAutoridad(rpts_autoridad));
                ReportDataSource DsAnexos = new ReportDataSource("DsAnexos", this.GetAnexo(rpts_anexosetapa));
                ReportDataSource DSCuaderno = new ReportDataSource("DsCuaderno", this.GetCuadernoEjecucion(rpts_cuadernoEjecucion));
                ReportDataSource DsTerceros = new ReportDataSource("DsTerceros", this.GetTercero(rpts_tercero));

                //QR
                OficialiaOD QR = new OficialiaOD();
                // A single row in the QRCode table carries the value that ObtenerQR returns for
                // qrString. The whole table is then bound under the name DsQR.
                OficialiaOD.QRCodeRow row = QR.QRCode.NewQRCodeRow();
                row.Image = ObtenerQR(qrString);
                QR.QRCode.AddQRCodeRow(row);

                // This source is built by setting Name and Value rather than through the
                // two-argument constructor. The result is the same named binding as the other
                // sources.
                ReportDataSource _dsQR = new ReportDataSource();
                _dsQR.Name = "DsQR";
                _dsQR.Value = QR.QRCode;


                reportViewer.LocalReport.DataSources.Add(DsActores);
                reportViewer.LocalReport.DataSources.Add(DsAutoridad);
                reportViewer.LocalReport.DataSources.Add(DsAnexos);
                reportViewer.LocalReport.DataSources.Add(DSCuaderno);
                reportViewer.LocalReport.DataSources.Add(DsTerceros);
                reportViewer.LocalReport.DataSources.Add(_dsQR);
                reportViewer.LocalReport.Refresh();

                var pdf = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                // As in the inejecución cover, the file is named per expediente and only forward
                // slashes are replaced. A later execution cuaderno of the same expediente
                // overwrites this PDF.
                var path = rutaAcuses + "CaratulaCuadernoEjecucion_" + numExpediente.Replace("/", "_") + ".pdf";

                System.IO.File.WriteAllBytes(Server.MapPath(path), pdf);
                result.Objeto = path.Replace("~/", "");
                result.Correcto = true;
            }
            catch (Exception ex)
            {

                result.Correcto = false;
                result.Excepcion = ex;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }



        #endregion
    }
}
