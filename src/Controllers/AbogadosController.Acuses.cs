/*
 * Builds credential letters as two-page PDFs for a delegate, lawyer or actor record, and offers
 * two lookups for a user's rows and role. Each Generar method loads one record by id and writes a
 * PDF into ~/Temporal named after the current date and the person's full name. It returns a
 * Resultado holding either the relative path or the caught exception. Inside every method the
 * writer is bound to the stream before Open, and content is added between Open and Close. A
 * two-pass loop prints the readable password on page one and a masked one on page two.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Seguridad;
using Classes;
using Oware.Util;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        /// <summary>
        /// Produces the delegate's letter without throwing. On success Correcto is true and Objeto
        /// holds the PDF path without its "~/" prefix. On any failure inside the try, including an
        /// unknown id, Correcto is false and Excepcion holds the exception.
        /// </summary>
        public Resultado GenerarAcuseConsultaExpedienteDelegado(int id)
        {
            var rs = new Resultado();
            String url = "";
            // FirstOrDefault yields null when no delegate has this id. The first read of
            // datos.NombreCompleto inside the try then throws NullReferenceException, and the
            // catch turns that into Correcto = false.
            var datos = db.csp_Delegado_ObtenerPorID(id).FirstOrDefault();
            // Letter-size page with margins in points, in iTextSharp's order: left, right, top,
            // bottom. The document is created before the try, so a failure in the constructor is
            // not caught.
            Document document = new Document(PageSize.Letter, 85.0394f, 85.0394f, 42.5197f, 70.8661f);
            string dir = "~/Temporal/";
            // Declared outside the try so the finally block can reach it. It stays null when the
            // failure comes before the FileStream is created, which is why the finally checks for
            // null.
            System.IO.FileStream archivo = null;
            // The file name is the folder, the date as yyyyMMdd, the full name and a fixed suffix,
            // as in "~/Temporal/" + "yyyyMMdd" + NombreCompleto + "_ConsultaExpediente.pdf".
            // FileMode.Create overwrites, so a second run for the same name on the same day
            // replaces the earlier file. The lawyer method uses the same suffix, so a lawyer and a
            // delegate with identical names on the same day share one file.
            try
            {



                //name file pdf
                url = dir + DateTime.Now.ToString("yyyyMMdd") + datos.NombreCompleto + "_ConsultaExpediente.pdf";

                //save file pdf
                archivo = new System.IO.FileStream(Server.MapPath(url), System.IO.FileMode.Create);
                // The writer must be attached to the document before Open, or the content added
                // later never reaches the stream.
                PdfWriter writer = PdfWriter.GetInstance(document, archivo);

                // Sets PDF metadata only; it is not printed on the page and must be set before
                // Open.
                document.AddTitle("Consulta Expedientes");
                document.AddCreator("VELVARA");

                document.Open();

                // Two passes with the same layout. With y = 0 the page shows the decrypted
                // password and ends with "Original". With y = 1 it shows a fixed mask and ends
                // with "Acuse".
                for (int y = 0; y < 2; y++)
                {
                    // ---2) seccion imagen ---
                    Image encabezado = Image.GetInstance(Server.MapPath("~/Resources/Logo dirección.png"));
                    float percentage = 0.0f;
                    // Width is a float, so this is floating division, and the logo always comes
                    // out 150 points wide. For a 600-unit-wide image, percentage is 0.25 and
                    // ScalePercent(25) gives 150 points, with the height scaled by the same
                    // factor.
                    percentage = 150 / encabezado.Width;
                    encabezado.ScalePercent(percentage * 100);
                    // Coordinates are in points from the lower-left corner, which puts the logo
                    // near the upper right of the 612 × 792 point Letter page. An absolutely
                    // positioned image does not move the flowing paragraphs.
                    encabezado.SetAbsolutePosition(425, 630);
                    // Added on each pass so that both pages carry the logo.
                    document.Add(encabezado);

                    Font fuente = new Font(Font.TIMES_ROMAN, 12, Font.NORMAL, BaseColor.Black);

                    // Loads the font file from the site with CP1252 encoding and embeds it in the
                    // PDF, so the accented Spanish text uses this font's glyphs in any viewer.
                    BaseFont bf = BaseFont.CreateFont(@Server.MapPath("~/fonts/DinPro/DIN Pro Light.otf"), BaseFont.CP1252, BaseFont.EMBEDDED);
                    // 14 pt bold, used for the office heading and the recipient's name.
                    Font font = new Font(bf);
                    font.Size = 14;
                    font.SetStyle("bold");

                    // 12 pt regular, used for the body paragraphs and every table cell.
                    Font font2 = new Font(bf);
                    font2.Size = 12;

                    // 8 pt, used only for the closing "Original" or "Acuse" label.
                    Font font3 = new Font(bf);
                    font3.Size = 8;

                    Font font4 = new Font(bf);
                    font4.Size = 10;
                    font4.SetStyle("bold");

                    Paragraph texto = new Paragraph("SUBDIRECCIÓN DE INNOVACIÓN TECNOLÓGICA", font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    // Three empty lines separate the heading from the recipient's name.
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);

                    // The same NombreCompleto that went into the file name, printed as the
                    // addressee.
                    texto = new Paragraph(datos.NombreCompleto, font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);

                    texto = new Paragraph("PRESENTE", font2);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("En seguimiento a su solicitud para realizar la consulta de expediente(s) vía electrónica, le informo que se ha generado su acceso con los siguientes datos: ", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    // Two-column table. Cells are placed left to right and wrap every two cells,
                    // so the first pair forms the header row and the second pair forms the data
                    // row.
                    PdfPTable tablaAcceso = new PdfPTable(2);
                    tablaAcceso.WidthPercentage = 80;
                    // Takes 80% of the width between the margins and is centered there.
                    tablaAcceso.HorizontalAlignment = Element.ALIGN_CENTER;


                    PdfPCell celda1 = new PdfPCell(new Phrase("Usuario", font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;
                    PdfPCell celda2 = new PdfPCell(new Phrase("Contraseña", font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;

                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    // Reassigning celda1 and celda2 builds new cells for the data row. The header
                    // cells were already added to the table and are not affected.
                    String valor = datos.Usuario;
                    celda1 = new PdfPCell(new Phrase(valor, font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;

                    // Only the first page decrypts datos.Contrasena with Security.DesEncriptar.
                    // The second page always prints the fixed mask, so the "Acuse" copy never
                    // contains the readable password. An exception during decryption lands in the
                    // catch, and the method returns Correcto = false.
                    if (y == 0)
                        valor = Security.DesEncriptar(datos.Contrasena, "<ENCRYPTION_KEY>");
                    else
                        valor = "***********";

                    celda2 = new PdfPCell(new Phrase(valor, font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;
                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    document.Add(tablaAcceso);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("Asimismo, hacemos de su conocimiento que la consulta de expediente(s) la puede realizar en la página electrónica oficial del Tribunal, (https://tribunal.example) en el apartado de servicios – consulta de expedientes o en la aplicación para dispositivos móviles disponible en las tiendas de google play y App Store.", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("Es importante mencionar y hacer la recomendación para el cambio de contraseña de acceso, la cual se realiza ingresando al sistema de consulta de expediente(s) dentro de la página oficial, en el apartado Cambiar Contraseña ubicada en la esquina superior derecha de su pantalla.", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    // The support lines are separate paragraphs, so the phone number prints on its
                    // own line below the support address.
                    texto = new Paragraph("Soporte técnico:    soporte@tribunal.example", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);

                    texto = new Paragraph("Teléfono: 000 0000000 ext. 000", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    // The first pass ends with NewPage, so the second pass starts on a new page.
                    // The second pass adds no break of its own, so the file has two pages as long
                    // as each pass fits on one page.
                    if (y == 0)
                    {
                        texto = new Paragraph("Original", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);
                        document.NewPage();
                    }

                    else
                    {
                        texto = new Paragraph("Acuse", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);

                    }

                }

                // Closing the document writes the final page and the PDF structure through the
                // writer into the stream.
                document.Close();
                writer.Close();

                rs.Correcto = true;
                // Drops the app-relative prefix, for example "~/Temporal/a.pdf" becomes
                // "Temporal/a.pdf", a path relative to the site root.
                rs.Objeto = url.Replace("~/", "");
            }
            catch (Exception ex)
            {
                rs.Correcto = false;
                // The exception is stored, not rethrown, so callers must check Correcto. If the
                // failure came after the FileStream was created, a partial PDF can remain in
                // ~/Temporal.
                rs.Excepcion = ex;
            }
            finally
            {
                // iTextSharp.LGPLv2.Core leaves the stream open: a later acuse of the same file failed.
                if (archivo != null)
                    archivo.Close();
            }
            // Reached on both the success path and the failure path, so the caller always receives
            // a Resultado.
            return rs;

        }

        /// <summary>
        /// Lawyer version of the delegate letter, with the same file handling, layout and password
        /// rule. The record comes from csp_Abogado_ObtenerPorID, and the letter has a single
        /// closing paragraph about the Tribunal Digital services instead of the delegate's two
        /// paragraphs.
        /// </summary>
        public Resultado GenerarAcuseConsultaExpediente(int id)
        {
            var rs = new Resultado();
            String url = "";
            // An unknown lawyer id gives null. Reading NombreCompleto inside the try then fails,
            // and the catch returns Correcto = false.
            var datos = db.csp_Abogado_ObtenerPorID(id).FirstOrDefault();
            Document document = new Document(PageSize.Letter, 85.0394f, 85.0394f, 42.5197f, 70.8661f);
            string dir = "~/Temporal/";
            // Kept outside the try so the finally block can close the stream after either outcome.
            System.IO.FileStream archivo = null;
            try
            {



                //name file pdf
                url = dir + DateTime.Now.ToString("yyyyMMdd") + datos.NombreCompleto + "_ConsultaExpediente.pdf";

                //save file pdf
                archivo = new System.IO.FileStream(Server.MapPath(url), System.IO.FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, archivo);

                document.AddTitle("Consulta Expedientes");
                document.AddCreator("VELVARA");

                document.Open();

                // Page one, "Original", carries the decrypted password, and page two, "Acuse",
                // carries the mask.
                for (int y = 0; y < 2; y++)
                {
                    // ---2) seccion imagen ---
                    Image encabezado = Image.GetInstance(Server.MapPath("~/Resources/Logo dirección.png"));
                    float percentage = 0.0f;
                    // Same sizing rule: 150 divided by the logo width gives a factor that
                    // ScalePercent applies to both axes, keeping the aspect ratio.
                    percentage = 150 / encabezado.Width;
                    encabezado.ScalePercent(percentage * 100);
                    encabezado.SetAbsolutePosition(425, 630);
                    document.Add(encabezado);

                    Font fuente = new Font(Font.TIMES_ROMAN, 12, Font.NORMAL, BaseColor.Black);

                    BaseFont bf = BaseFont.CreateFont(@Server.MapPath("~/fonts/DinPro/DIN Pro Light.otf"), BaseFont.CP1252, BaseFont.EMBEDDED);
                    Font font = new Font(bf);
                    font.Size = 14;
                    font.SetStyle("bold");

                    Font font2 = new Font(bf);
                    font2.Size = 12;

                    Font font3 = new Font(bf);
                    font3.Size = 8;

                    Font font4 = new Font(bf);
                    font4.Size = 10;
                    font4.SetStyle("bold");

                    Paragraph texto = new Paragraph("SUBDIRECCIÓN DE INNOVACIÓN TECNOLÓGICA", font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph(datos.NombreCompleto, font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);

                    texto = new Paragraph("PRESENTE", font2);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("En seguimiento a su solicitud para utilizar los servicios del Tribunal Digital (Juicio en Línea/Consulta de expediente/Notificación electrónica), le informo que se ha generado su acceso con los siguientes datos: ", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    PdfPTable tablaAcceso = new PdfPTable(2);
                    tablaAcceso.WidthPercentage = 80;
                    tablaAcceso.HorizontalAlignment = Element.ALIGN_CENTER;


                    PdfPCell celda1 = new PdfPCell(new Phrase("Usuario", font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;
                    PdfPCell celda2 = new PdfPCell(new Phrase("Contraseña", font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;

                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    String valor = datos.Usuario;
                    celda1 = new PdfPCell(new Phrase(valor, font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;

                    // As in the delegate letter, decryption happens only on the first pass, and
                    // its failure aborts the whole PDF.
                    if (y == 0)
                        valor = Security.DesEncriptar(datos.Contrasena, "<ENCRYPTION_KEY>");
                    else
                        valor = "***********";

                    celda2 = new PdfPCell(new Phrase(valor, font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;
                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    document.Add(tablaAcceso);
                    document.Add(Chunk.Newline);

                    // This paragraph replaces the delegate letter's two paragraphs about where to
                    // consult files and how to change the password.
                    texto = new Paragraph("Así mismo, hacemos de su conocimiento que el ingreso a las aplicaciones se encuentra en la página electrónica oficial del Tribunal, (https://tribunal.example) en el apartado de servicios. Finalmente le recordamos que la consulta de expediente está disponible a través de aplicación móvil de éste Tribunal.", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("Soporte técnico:    soporte@tribunal.example", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);

                    texto = new Paragraph("Teléfono: 000 0000000 ext. 000", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    if (y == 0)
                    {
                        texto = new Paragraph("Original", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);
                        // The page break comes only after the first copy, so the second copy
                        // follows on page two.
                        document.NewPage();
                    }

                    else
                    {
                        texto = new Paragraph("Acuse", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);

                    }

                }

                document.Close();
                writer.Close();

                rs.Correcto = true;
                // The same relative path that the other two Generar methods return, without the
                // "~/" prefix.
                rs.Objeto = url.Replace("~/", "");
            }
            catch (Exception ex)
            {
                rs.Correcto = false;
                // A failure leaves rs.Objeto unset, so callers must read Correcto before using
                // Objeto.
                rs.Excepcion = ex;
            }
            finally
            {
                // iTextSharp.LGPLv2.Core leaves the stream open: a later acuse of the same file failed.
                if (archivo != null)
                    archivo.Close();
            }
            return rs;

        }

        /// <summary>
        /// Actor version, with the record from csp_ActorJL_ObtenerPorID and the same wording as the
        /// lawyer letter. The file suffix "_ConsultaExpedienteActor.pdf" keeps its file separate
        /// from lawyer or delegate files with the same name and date.
        /// </summary>
        public Resultado GenerarAcuseConsultaExpedienteActor(int id)
        {
            var rs = new Resultado();
            String url = "";
            // A missing actor gives null, which the catch reports through Correcto = false.
            var datos = db.csp_ActorJL_ObtenerPorID(id).FirstOrDefault();
            Document document = new Document(PageSize.Letter, 85.0394f, 85.0394f, 42.5197f, 70.8661f);
            string dir = "~/Temporal/";
            System.IO.FileStream archivo = null;
            try
            {



                //name file pdf
                url = dir + DateTime.Now.ToString("yyyyMMdd") + datos.NombreCompleto + "_ConsultaExpedienteActor.pdf";

                //save file pdf
                archivo = new System.IO.FileStream(Server.MapPath(url), System.IO.FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, archivo);

                document.AddTitle("Consulta Expedientes");
                document.AddCreator("VELVARA");

                document.Open();

                // Same two-page structure: the readable password on the first pass, the mask on
                // the second.
                for (int y = 0; y < 2; y++)
                {
                    // ---2) seccion imagen ---
                    Image encabezado = Image.GetInstance(Server.MapPath("~/Resources/Logo dirección.png"));
                    float percentage = 0.0f;
                    percentage = 150 / encabezado.Width;
                    encabezado.ScalePercent(percentage * 100);
                    encabezado.SetAbsolutePosition(425, 630);
                    document.Add(encabezado);

                    Font fuente = new Font(Font.TIMES_ROMAN, 12, Font.NORMAL, BaseColor.Black);

                    BaseFont bf = BaseFont.CreateFont(@Server.MapPath("~/fonts/DinPro/DIN Pro Light.otf"), BaseFont.CP1252, BaseFont.EMBEDDED);
                    Font font = new Font(bf);
                    font.Size = 14;
                    font.SetStyle("bold");

                    Font font2 = new Font(bf);
                    font2.Size = 12;

                    Font font3 = new Font(bf);
                    font3.Size = 8;

                    Font font4 = new Font(bf);
                    font4.Size = 10;
                    font4.SetStyle("bold");

                    Paragraph texto = new Paragraph("SUBDIRECCIÓN DE INNOVACIÓN TECNOLÓGICA", font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph(datos.NombreCompleto, font);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);

                    texto = new Paragraph("PRESENTE", font2);
                    texto.Alignment = Element.ALIGN_LEFT;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("En seguimiento a su solicitud para utilizar los servicios del Tribunal Digital (Juicio en Línea/Consulta de expediente/Notificación electrónica), le informo que se ha generado su acceso con los siguientes datos: ", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    PdfPTable tablaAcceso = new PdfPTable(2);
                    tablaAcceso.WidthPercentage = 80;
                    tablaAcceso.HorizontalAlignment = Element.ALIGN_CENTER;


                    PdfPCell celda1 = new PdfPCell(new Phrase("Usuario", font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;
                    PdfPCell celda2 = new PdfPCell(new Phrase("Contraseña", font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;

                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    String valor = datos.Usuario;
                    celda1 = new PdfPCell(new Phrase(valor, font2));
                    celda1.BorderWidth = 1;
                    celda1.HorizontalAlignment = Element.ALIGN_CENTER;

                    // The decrypted text appears only on the "Original" page.
                    if (y == 0)
                        valor = Security.DesEncriptar(datos.Contrasena, "<ENCRYPTION_KEY>");
                    else
                        valor = "***********";

                    celda2 = new PdfPCell(new Phrase(valor, font2));
                    celda2.BorderWidth = 1;
                    celda2.HorizontalAlignment = Element.ALIGN_CENTER;
                    tablaAcceso.AddCell(celda1);
                    tablaAcceso.AddCell(celda2);

                    document.Add(tablaAcceso);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("Así mismo, hacemos de su conocimiento que el ingreso a las aplicaciones se encuentra en la página electrónica oficial del Tribunal, (https://tribunal.example) en el apartado de servicios. Finalmente le recordamos que la consulta de expediente está disponible a través de aplicación móvil de éste Tribunal.", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    texto = new Paragraph("Soporte técnico:    soporte@tribunal.example", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);

                    texto = new Paragraph("Teléfono: 000 0000000 ext. 000", font2);
                    texto.Alignment = Element.ALIGN_JUSTIFIED;
                    document.Add(texto);
                    document.Add(Chunk.Newline);

                    if (y == 0)
                    {
                        texto = new Paragraph("Original", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);
                        // Ends the first copy so the "Acuse" copy starts on its own page.
                        document.NewPage();
                    }

                    else
                    {
                        texto = new Paragraph("Acuse", font3);
                        texto.Alignment = Element.ALIGN_JUSTIFIED;

                        document.Add(texto);
                        document.Add(Chunk.Newline);

                    }

                }

                document.Close();
                writer.Close();

                rs.Correcto = true;
                // The returned path stays relative to the site root, matching the other Generar
                // methods.
                rs.Objeto = url.Replace("~/", "");
            }
            catch (Exception ex)
            {
                rs.Correcto = false;
                // As in the other methods, the exception goes back to the caller inside Resultado
                // instead of being thrown.
                rs.Excepcion = ex;
            }
            finally
            {
                // iTextSharp.LGPLv2.Core leaves the stream open: a later acuse of the same file failed.
                if (archivo != null)
                    archivo.Close();
            }
            return rs;

        }




        /// <summary>
        /// Runs csp_Obtener_Usuario for the id and loads every row with ToList. The query therefore
        /// runs here, not when the caller enumerates, and an id with no rows gives an empty list.
        /// </summary>
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            List<csp_Obtener_Usuario_Result> result = db.csp_Obtener_Usuario(id).ToList();
            return result;
        }


        public Rol_seguridad ObtenerRol(int id)
        {
            // Inner join of Usuarios to Rol_seguridad on idRol equal to Rol_seguridad.id, filtered
            // to the user with this id. It returns that user's role, or null when the user does
            // not exist or its idRol matches no role.
            var rolSeguridad = db.Usuarios.Join(db.Rol_seguridad,
                u => u.idRol,
                rol => rol.id,
                (u, rol) => new { u, rol }).Where(h  => h.u.id == id).Select(h => h.rol).FirstOrDefault();
            return rolSeguridad;
        }

    }
}
