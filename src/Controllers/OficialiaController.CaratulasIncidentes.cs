/*
 * Builds the PDF cover sheets for three kinds of case notebooks and tells the caller, as JSON,
 * where each was saved. Each Generar action resolves the promotion to its case file. It then
 * gathers actors, authorities, third parties and the notebook row from stored procedures, and
 * binds them with a one-row QR table to an RDLC report. The report is rendered to PDF and written
 * under ~/Acuses/. ObtenerQR supplies the QR image bytes to all three builders, and
 * ExisteCuadernoInter reports whether an interruption notebook exists for a promotion. Each action
 * answers with a Resultado whose Correcto flag separates success from failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Drawing;
using System.IO;
using Microsoft.Reporting.WebForms;
using Oware.Util;
using QRCoder;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Renders the accumulation notebook cover for the promotion and returns the PDF's relative
        /// path in Objeto. The file name depends only on the case number, so a later call for
        /// another promotion of the same case overwrites the earlier file.
        /// </summary>
        public ActionResult GenerarCaratulaCuadAcum(int idPromocion)
        {
            ReportViewer ros = new ReportViewer();
            Resultado resultado = new Resultado();

            // Joins case files to promotions on Expediente.id = Promociones.idNumExpediente and
            // keeps the case whose promotion id matches. FirstOrDefault yields null when no such
            // promotion exists.
            Expediente objExp = db.Expediente.Join(
                db.Promociones,
                e=>e.id,
                p=>p.idNumExpediente,
                (e,p)=> new { e, p }
                ).Where(h => h.p.id == idPromocion).Select(h => h.e).FirstOrDefault();

            // The lookup runs before the try: when no promotion matches idPromocion, a Resultado
            // with Correcto false says so.
            if (objExp == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La promoción no existe" }, JsonRequestBehavior.AllowGet);
            // The case id drives the actor, authority and third-party queries, while the notebook
            // query below is keyed by idPromocion itself.
            int idExpediente = objExp.id;

            string nombreExp = objExp.numExpediente;
            string mimeType = "", encoding = "", fileNameExtension = "";
            Warning[] warnings = null;
            string[] streamids = null;

            try
            {

                // The queries and the rendering sit inside the try, so a database, report or file
                // failure returns Correcto false with the exception in Excepcion instead of
                // propagating.
                List<csp_rpt_AcuseActores_Result> lstActor = db.csp_rpt_AcuseActores(idExpediente).ToList();
                // The annex list is never filled here, so GetAnexo receives an empty list.
                List<csp_rpt_AcuseAnexos_Etapa_Result> lstAnexo = new List<csp_rpt_AcuseAnexos_Etapa_Result>();
                List<csp_rpt_AcuseAutoridades_Result> lstAutoridad = db.csp_rpt_AcuseAutoridades(idExpediente).ToList();
                // This list is keyed by idPromocion. Its first row supplies the QR text below, so
                // an empty result makes lstCuaderno[0] throw, and the catch reports Correcto
                // false.
                List<csp_ListaCuadernoAcumulacion_Result> lstCuaderno = db.csp_ListaCuadernoAcumulacion(idPromocion).ToList();
                List<csp_rpt_AcuseTerceros_Result> lstTercero = db.csp_rpt_AcuseTerceros(idExpediente).ToList();
                string rutaAcuses = "~/Acuses/";

                ros.LocalReport.DataSources.Clear();
                ros.LocalReport.ReportPath = "";
                // Server.MapPath turns the app-relative path into the physical path of the report
                // definition.
                ros.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadAcum.rdlc");

                // Each ReportDataSource name must match a dataset name defined inside the .rdlc,
                // or LocalReport fails at render time for lack of a data source.
                ReportDataSource rdsAct = new ReportDataSource("DsActores", GetActor(lstActor));
                ReportDataSource rdsAut = new ReportDataSource("DsAutoridades", GetAutoridad(lstAutoridad));
                ReportDataSource rdsAnx = new ReportDataSource("DsAnexos", GetAnexo(lstAnexo));

                ReportDataSource rdsCuad = new ReportDataSource("DsCuaderno", GetCuadernoAcumulacion(lstCuaderno));
                ReportDataSource rdsTerc = new ReportDataSource("DsTerceros", GetTercero(lstTercero));

                // The QR text has four newline-separated lines: document title, case number,
                // notebook number and start date. The dd/MM/yyyy pattern writes the day first,
                // with day and month zero padded to two digits.
                string cadenaQR = "Documento: " + "Cuaderno de Acumulación" + "\n" + "Expediente: " + lstCuaderno[0].numExpediente + "\n" + "Número de Cuaderno: " + lstCuaderno[0].NumCuaderno + "\n" + "Fecha Inicio: " + lstCuaderno[0].FechaInicio.ToString("dd/MM/yyyy");
                OficialiaOD dsQR = new OficialiaOD();

                // The report's DsQR dataset is a single row of the typed OficialiaOD.QRCode table,
                // holding the bitmap bytes from ObtenerQR in its Image column.
                OficialiaOD.QRCodeRow dr = dsQR.QRCode.NewQRCodeRow();

                dr.Image = ObtenerQR(cadenaQR);
                dsQR.QRCode.AddQRCodeRow(dr);

                ReportDataSource dsQR2 = new ReportDataSource();
                dsQR2.Name = "DsQR";
                dsQR2.Value = dsQR.QRCode;

                // All six sources are added before Refresh and Render. The Clear call above keeps
                // the collection to exactly these six.
                ros.LocalReport.DataSources.Add(rdsAct);
                ros.LocalReport.DataSources.Add(rdsAut);
                ros.LocalReport.DataSources.Add(rdsAnx);
                ros.LocalReport.DataSources.Add(rdsCuad);
                ros.LocalReport.DataSources.Add(rdsTerc);
                ros.LocalReport.DataSources.Add(dsQR2);

                ros.LocalReport.Refresh();
                byte[] bytes = null;
                // A null device-info argument renders with the PDF renderer's default page
                // settings.
                bytes = ros.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streamids, out warnings);
                // Slashes in the case number would be read as directories, so they become
                // underscores. For example, 45/2021 gives
                // ~/Acuses/CaratulaCuadernoAcumulacion_45_2021.pdf.
                string filePath = rutaAcuses + "CaratulaCuadernoAcumulacion_" + nombreExp.Replace("/", "_") + ".pdf";

                // WriteAllBytes creates the file or replaces an existing one. A missing Acuses
                // folder or a denied write lands in the catch.
                System.IO.File.WriteAllBytes(Server.MapPath(filePath), bytes);

                // Stripping ~/ leaves a path relative to the site root, such as
                // Acuses/CaratulaCuadernoAcumulacion_45_2021.pdf, for the caller to open.
                resultado.Objeto = filePath.Replace("~/", "");
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                // Objeto is not set on this path, so callers must check Correcto before using it
                // as a file path.
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the notification-nullity incident cover with the same steps as
        /// GenerarCaratulaCuadAcum. It differs only in the notebook procedure, the report file, the
        /// QR title and the CaratulaCuadernoIncNotif_ file prefix.
        /// </summary>
        public ActionResult GenerarCaratulaCuadIncNotif(int idPromocion)
        {
            ReportViewer ros = new ReportViewer();
            Resultado resultado = new Resultado();

            Expediente objExp = db.Expediente.Join(
                db.Promociones,
                e => e.id,
                p => p.idNumExpediente,
                (e, p) => new { e, p }
                ).Where(h => h.p.id == idPromocion).Select(h => h.e).FirstOrDefault();

            if (objExp == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La promoción no existe" }, JsonRequestBehavior.AllowGet);
            int idExpediente = objExp.id;

            string nombreExp = objExp.numExpediente;
            string mimeType = "", encoding = "", fileNameExtension = "";
            Warning[] warnings = null;
            string[] streamids = null;

            try
            {

                List<csp_rpt_AcuseActores_Result> lstActor = db.csp_rpt_AcuseActores(idExpediente).ToList();
                List<csp_rpt_AcuseAnexos_Etapa_Result> lstAnexo = new List<csp_rpt_AcuseAnexos_Etapa_Result>();
                List<csp_rpt_AcuseAutoridades_Result> lstAutoridad = db.csp_rpt_AcuseAutoridades(idExpediente).ToList();
                // This is the notification-nullity notebook row. As in the accumulation cover, at
                // least one row is required, because the QR text reads lstCuaderno[0].
                List<csp_ListaCuadernoIncidenteNotif_Result> lstCuaderno = db.csp_ListaCuadernoIncidenteNotif(idPromocion).ToList();
                List<csp_rpt_AcuseTerceros_Result> lstTercero = db.csp_rpt_AcuseTerceros(idExpediente).ToList();
                string rutaAcuses = "~/Acuses/";

                ros.LocalReport.DataSources.Clear();
                ros.LocalReport.ReportPath = "";
                ros.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadIncidenteNotif.rdlc");

                ReportDataSource rdsAct = new ReportDataSource("DsActores", GetActor(lstActor));
                ReportDataSource rdsAut = new ReportDataSource("DsAutoridades", GetAutoridad(lstAutoridad));
                ReportDataSource rdsAnx = new ReportDataSource("DsAnexos", GetAnexo(lstAnexo));

                ReportDataSource rdsCuad = new ReportDataSource("DsCuaderno", GetCuadernoIncNotif(lstCuaderno));
                ReportDataSource rdsTerc = new ReportDataSource("DsTerceros", GetTercero(lstTercero));

                // Only the document title differs from the other covers. The case number, notebook
                // number and day/month/year start date come from the first notebook row.
                string cadenaQR = "Documento: " + "Cuaderno de Incidente de Nulidad de Notificaciones" + "\n" + "Expediente: " + lstCuaderno[0].numExpediente + "\n" + "Número de Cuaderno: " + lstCuaderno[0].NumCuaderno + "\n" + "Fecha Inicio: " + lstCuaderno[0].FechaInicio.ToString("dd/MM/yyyy");
                OficialiaOD dsQR = new OficialiaOD();

                OficialiaOD.QRCodeRow dr = dsQR.QRCode.NewQRCodeRow();

                dr.Image = ObtenerQR(cadenaQR);
                dsQR.QRCode.AddQRCodeRow(dr);

                ReportDataSource dsQR2 = new ReportDataSource();
                dsQR2.Name = "DsQR";
                dsQR2.Value = dsQR.QRCode;

                ros.LocalReport.DataSources.Add(rdsAct);
                ros.LocalReport.DataSources.Add(rdsAut);
                ros.LocalReport.DataSources.Add(rdsAnx);
                ros.LocalReport.DataSources.Add(rdsCuad);
                ros.LocalReport.DataSources.Add(rdsTerc);
                ros.LocalReport.DataSources.Add(dsQR2);


                ros.LocalReport.Refresh();
                byte[] bytes = null;
                bytes = ros.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streamids, out warnings);
                // For case 45/2021 this writes ~/Acuses/CaratulaCuadernoIncNotif_45_2021.pdf,
                // replacing any earlier cover for the same case.
                string filePath = rutaAcuses + "CaratulaCuadernoIncNotif_" + nombreExp.Replace("/", "_") + ".pdf";

                System.IO.File.WriteAllBytes(Server.MapPath(filePath), bytes);

                resultado.Objeto = filePath.Replace("~/", "");
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        //--cuaderno incidente de interrupcion---------

        public ActionResult ExisteCuadernoInter(int idPromocion)
        {
            // Reports whether an interruption-incident notebook is registered for the promotion.
            // Objeto is true when a CuadernoIncidenteInterrup row has this idPromocion and false
            // otherwise, and Correcto is true in both cases. Only a query failure sets Correcto
            // false.
            Resultado resultado = new Resultado();

            try
            {
                // One matching row or several give the same answer: Obj is non-null and Objeto
                // becomes true.
                CuadernoIncidenteInterrup Obj = db.CuadernoIncidenteInterrup.Where(c=>c.idPromocion ==idPromocion).FirstOrDefault();
                if (Obj == null)
                {
                    resultado.Correcto = true;
                    resultado.Objeto = false;
                }else
                {
                    resultado.Correcto = true;
                    resultado.Objeto = true;
                }
            }
            catch (Exception ex)
            {
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the cover for the interruption-by-death incident notebook with the same steps as
        /// the other two Generar actions. It uses csp_ListaCuadernoIncInterrup,
        /// rptCaratulaCuadIncidenteInter.rdlc and the CaratulaCuadernoIncInter_ prefix.
        /// </summary>
        public ActionResult GenerarCaratulaCuadIncInter(int idPromocion)
        {
            ReportViewer ros = new ReportViewer();
            Resultado resultado = new Resultado();

            Expediente objExp = db.Expediente.Join(
                db.Promociones,
                e => e.id,
                p => p.idNumExpediente,
                (e, p) => new { e, p }
                ).Where(h => h.p.id == idPromocion).Select(h => h.e).FirstOrDefault();

            if (objExp == null)
                return Json(new Resultado { Correcto = false, Mensaje = "La promoción no existe" }, JsonRequestBehavior.AllowGet);
            int idExpediente = objExp.id;

            string nombreExp = objExp.numExpediente;
            string mimeType = "", encoding = "", fileNameExtension = "";
            Warning[] warnings = null;
            string[] streamids = null;

            try
            {

                List<csp_rpt_AcuseActores_Result> lstActor = db.csp_rpt_AcuseActores(idExpediente).ToList();
                List<csp_rpt_AcuseAnexos_Etapa_Result> lstAnexo = new List<csp_rpt_AcuseAnexos_Etapa_Result>();
                List<csp_rpt_AcuseAutoridades_Result> lstAutoridad = db.csp_rpt_AcuseAutoridades(idExpediente).ToList();
                // The interruption notebook row, keyed by promotion, must exist here. An empty
                // list makes the QR step throw, and the action returns Correcto false.
                List<csp_ListaCuadernoIncInterrup_Result> lstCuaderno = db.csp_ListaCuadernoIncInterrup(idPromocion).ToList();
                List<csp_rpt_AcuseTerceros_Result> lstTercero = db.csp_rpt_AcuseTerceros(idExpediente).ToList();
                string rutaAcuses = "~/Acuses/";

                ros.LocalReport.DataSources.Clear();
                ros.LocalReport.ReportPath = "";
                ros.LocalReport.ReportPath = Server.MapPath("~/Reportes/Cuadernos/rptCaratulaCuadIncidenteInter.rdlc");

                ReportDataSource rdsAct = new ReportDataSource("DsActores", GetActor(lstActor));
                ReportDataSource rdsAut = new ReportDataSource("DsAutoridades", GetAutoridad(lstAutoridad));
                ReportDataSource rdsAnx = new ReportDataSource("DsAnexos", GetAnexo(lstAnexo));

                ReportDataSource rdsCuad = new ReportDataSource("DsCuaderno", GetCuadernoIncInter(lstCuaderno));
                ReportDataSource rdsTerc = new ReportDataSource("DsTerceros", GetTercero(lstTercero));

                // The title line names the interruption incident. The other three lines follow the
                // same layout as the other covers.
                string cadenaQR = "Documento: " + "Cuaderno de Incidente de Interrupción por causa de muerte" + "\n" + "Expediente: " + lstCuaderno[0].numExpediente + "\n" + "Número de Cuaderno: " + lstCuaderno[0].NumCuaderno + "\n" + "Fecha Inicio: " + lstCuaderno[0].FechaInicio.ToString("dd/MM/yyyy");
                OficialiaOD dsQR = new OficialiaOD();

                OficialiaOD.QRCodeRow dr = dsQR.QRCode.NewQRCodeRow();

                dr.Image = ObtenerQR(cadenaQR);
                dsQR.QRCode.AddQRCodeRow(dr);

                ReportDataSource dsQR2 = new ReportDataSource();
                dsQR2.Name = "DsQR";
                dsQR2.Value = dsQR.QRCode;

                ros.LocalReport.DataSources.Add(rdsAct);
                ros.LocalReport.DataSources.Add(rdsAut);
                ros.LocalReport.DataSources.Add(rdsAnx);
                ros.LocalReport.DataSources.Add(rdsCuad);
                ros.LocalReport.DataSources.Add(rdsTerc);
                ros.LocalReport.DataSources.Add(dsQR2);


                ros.LocalReport.Refresh();
                byte[] bytes = null;
                bytes = ros.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streamids, out warnings);
                // For case 45/2021 this writes ~/Acuses/CaratulaCuadernoIncInter_45_2021.pdf.
                string filePath = rutaAcuses + "CaratulaCuadernoIncInter_" + nombreExp.Replace("/", "_") + ".pdf";

                System.IO.File.WriteAllBytes(Server.MapPath(filePath), bytes);

                resultado.Objeto = filePath.Replace("~/", "");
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
        /// Encodes the text as a QR code and returns it as the bytes of a BMP file, the form stored
        /// in the QRCode row's Image column and then drawn by the report.
        /// </summary>
        public byte[] ObtenerQR(string texto)
        {

            QRCodeGenerator qrGenerator = new QRCodeGenerator();

            // ECC level Q lets a reader recover roughly a quarter of damaged codewords. QRCoder
            // picks the smallest code version that holds the text, so a longer text yields more
            // modules.
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(texto, QRCodeGenerator.ECCLevel.Q);

            QRCode qrCode = new QRCode(qrCodeData);


            // The argument sets 7 pixels per module. For example, a version 3 code of 29 modules
            // plus the default 4-module quiet zone on each side gives a square of (29 + 8) × 7 =
            // 259 pixels.
            Bitmap bmpQRCode = qrCode.GetGraphic(7);

            byte[] bitmapData;

            //MemoryStream que nos servirá para guardar la imagen del BitMap en formato Bmp.
            using (MemoryStream memoryStream = new MemoryStream())
            {

                // BMP is uncompressed, so the byte count grows with the square of the image side:
                // a 259-pixel square takes about 259 × 259 pixels of data plus the file header.
                bmpQRCode.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                bitmapData = memoryStream.ToArray();

            }

            // ToArray copies the stream contents, so the returned array stays valid after the
            // using block disposes the stream.
            return bitmapData;
        }
    }
}
