// Stand-in for Spire.Doc's Document (the library is not served): CedulaController.SentenciasYUsuarios (VersionPublicaSentencias) loads a .docx with
// LoadFromFile and saves it as PDF with SaveToFile(ruta, FileFormat.PDF). This one reads the text of the
// document's paragraphs with DocumentFormat.OpenXml and writes one PDF paragraph per paragraph with iTextSharp.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Spire.Doc
{
    public enum FileFormat
    {
        PDF
    }

    public class Document
    {
        private readonly List<string> parrafos = new List<string>();

        public void LoadFromFile(string ruta)
        {
            parrafos.Clear();
            using (WordprocessingDocument docx = WordprocessingDocument.Open(ruta, false))
            {
                foreach (W.Paragraph parrafo in docx.MainDocumentPart.Document.Body.Descendants<W.Paragraph>())
                    parrafos.Add(string.Concat(parrafo.Descendants<W.Text>().Select(t => t.Text)));
            }
        }

        public void SaveToFile(string ruta, FileFormat formato)
        {
            using (FileStream salida = new FileStream(ruta, FileMode.Create))
            {
                iTextSharp.text.Document pdf = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter);
                iTextSharp.text.pdf.PdfWriter.GetInstance(pdf, salida);
                pdf.Open();
                foreach (string texto in parrafos)
                    pdf.Add(texto.Length == 0 ? new iTextSharp.text.Paragraph(iTextSharp.text.Chunk.Newline) : new iTextSharp.text.Paragraph(texto));
                if (parrafos.Count == 0)
                    pdf.Add(new iTextSharp.text.Paragraph(iTextSharp.text.Chunk.Newline));
                pdf.Close();
            }
        }
    }
}
