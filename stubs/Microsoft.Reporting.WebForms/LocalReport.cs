// Stand-in for ReportViewer's local report (Microsoft.Reporting.WebForms), which NuGet does not
// serve. Render reads the report definition (.rdlc, RDL XML) at ReportPath and writes a PDF with
// iTextSharp.LGPLv2.Core:
// - the page is letter, lengthwise when a dataset has more than six fields;
// - the title is the report's <Description>, or else the file name without its extension;
// - then, for each <DataSets>/<DataSet Name="..."> in the file's order, the dataset's name and a
//   table whose headings are its <Fields>/<Field Name="..."> and whose rows are the items of the
//   data source added under the same name (case counts). A cell holds the item's property, or the DataTable
//   row's column, named by the field's <DataField> (by the field's Name when it has none). Nulls
//   are blank, dates read dd/MM/yyyy (and HH:mm when they carry a time), byte[] values are drawn
//   as images (the QR codes, PNG or BMP).
// Element names are matched without their XML namespace, so a definition with or without the RDL
// namespace reads the same. Nothing else in it (layout, expressions, parameters) is read. A dataset
// with no data source of its name, or a field that its source lacks, stops the rendering with an
// exception that names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WebForms
{
    public class LocalReport
    {
        private static readonly Font FuenteTitulo = new Font(Font.HELVETICA, 16, Font.BOLD);
        private static readonly Font FuenteConjunto = new Font(Font.HELVETICA, 10, Font.BOLD);
        private static readonly Font FuenteEncabezado = new Font(Font.HELVETICA, 8, Font.BOLD);
        private static readonly Font FuenteCelda = new Font(Font.HELVETICA, 8, Font.NORMAL);

        public string ReportPath { get; set; }

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        /// <summary>Nothing is kept between renders: each Render reads the definition and the data again.</summary>
        public void Refresh()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/pdf";
            encoding = "";
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return Render(format);
        }

        public byte[] Render(string format)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Formato de informe no disponible: " + format);
            XElement informe = XDocument.Load(ReportPath).Root;
            string titulo = Hijos(informe, "Description").FirstOrDefault()?.Value ?? Path.GetFileNameWithoutExtension(ReportPath);

            // Every dataset is matched with its source before anything is written.
            var conjuntos = Hijos(Hijos(informe, "DataSets").FirstOrDefault(), "DataSet").Select(conjunto =>
            {
                string nombre = (string)conjunto.Attribute("Name");
                ReportDataSource fuente = DataSources.FirstOrDefault(d => d.Name == nombre);
                if (fuente == null)
                    throw new InvalidOperationException("El informe " + Path.GetFileName(ReportPath) + " no recibió una fuente de datos para su conjunto de datos '" + nombre + "'.");
                var campos = Hijos(Hijos(conjunto, "Fields").FirstOrDefault(), "Field").Select(campo => new
                {
                    Nombre = (string)campo.Attribute("Name"),
                    Dato = Hijos(campo, "DataField").FirstOrDefault()?.Value ?? (string)campo.Attribute("Name")
                }).ToList();
                return new { Nombre = nombre, Campos = campos, Filas = Filas(fuente.Value) };
            }).ToList();

            using (var salida = new MemoryStream())
            {
                // A dataset of more than six fields gets the letter page lengthwise, so its columns stay legible.
                var pagina = conjuntos.Any(c => c.Campos.Count > 6) ? PageSize.Letter.Rotate() : PageSize.Letter;
                var documento = new Document(pagina, 36, 36, 36, 36);
                PdfWriter.GetInstance(documento, salida);
                documento.Open();
                documento.Add(new Paragraph(titulo, FuenteTitulo) { Alignment = Element.ALIGN_CENTER, SpacingAfter = 10 });
                foreach (var conjunto in conjuntos)
                {
                    documento.Add(new Paragraph(conjunto.Nombre, FuenteConjunto) { SpacingBefore = 8, SpacingAfter = 4 });
                    var tabla = new PdfPTable(conjunto.Campos.Count) { WidthPercentage = 100 };
                    foreach (var campo in conjunto.Campos)
                        tabla.AddCell(new PdfPCell(new Phrase(campo.Nombre, FuenteEncabezado)) { BackgroundColor = new BaseColor(225, 225, 225) });
                    foreach (object fila in conjunto.Filas)
                        foreach (var campo in conjunto.Campos)
                            tabla.AddCell(Celda(Valor(fila, campo.Dato, conjunto.Nombre)));
                    // The headings repeat on each page; a table of headings only is drawn once.
                    tabla.HeaderRows = tabla.Size > 1 ? 1 : 0;
                    documento.Add(tabla);
                }
                documento.Close();
                return salida.ToArray();
            }
        }

        private static IEnumerable<XElement> Hijos(XElement padre, string nombre)
        {
            return padre == null ? Enumerable.Empty<XElement>() : padre.Elements().Where(e => e.Name.LocalName == nombre);
        }

        private static IEnumerable Filas(object valor)
        {
            var tabla = valor as DataTable;
            return tabla != null ? tabla.Rows : (IEnumerable)valor ?? new object[0];
        }

        private static object Valor(object fila, string dato, string conjunto)
        {
            var registro = fila as DataRow;
            if (registro != null && registro.Table.Columns.Contains(dato))
                return registro[dato] == DBNull.Value ? null : registro[dato];
            var propiedad = registro == null ? fila.GetType().GetProperty(dato) : null;
            if (propiedad == null)
                throw new InvalidOperationException("La fuente de datos del conjunto '" + conjunto + "' no tiene el campo '" + dato + "'.");
            return propiedad.GetValue(fila);
        }

        private static PdfPCell Celda(object valor)
        {
            var bytes = valor as byte[];
            if (bytes != null)
            {
                Image imagen = Image.GetInstance(bytes);
                imagen.ScaleToFit(90, 90);
                return new PdfPCell(imagen, false) { Padding = 3 };
            }
            string texto = valor is DateTime fecha
                ? fecha.ToString(fecha.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm")
                : Convert.ToString(valor);
            return new PdfPCell(new Phrase(texto, FuenteCelda));
        }
    }
}
