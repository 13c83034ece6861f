/*
 * Tests the public-version converter and the two searches of the published lists. Docx builds a
 * Word package, writing each XML part with a declaration through Parte. Convertir posts the
 * package as base64 fields and parses the reply with the Json helpers. The conversion test
 * downloads the result by the name returned in Objeto and unzips its document.xml to inspect the
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;
using static Reexpediciones.Tests.Json;

namespace Reexpediciones.Tests
{
    public class ListasTests
    {
        private static void Parte(ZipArchive zip, string nombre, string xml)
        {
            using (var escritor = new StreamWriter(zip.CreateEntry(nombre).Open()))
                escritor.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }

        /// <summary>A .docx of one paragraph with the text.</summary>
        private static byte[] Docx(string texto)
        {
            using (var memoria = new MemoryStream())
            {
                // leaveOpen true keeps memoria usable once the archive is disposed. Disposing the
                // archive first writes its central directory.
                using (var zip = new ZipArchive(memoria, ZipArchiveMode.Create, true))
                {
                    Parte(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                        + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                        + "<Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" "
                        + "ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                    Parte(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                        + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" "
                        + "Target=\"word/document.xml\"/></Relationships>");
                    Parte(zip, "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">"
                        + "<w:body><w:p><w:r><w:t>" + texto + "</w:t></w:r></w:p></w:body></w:document>");
                }
                return memoria.ToArray();
            }
        }

        private static Dictionary<string, object> Convertir(Cliente cliente, string nombre, byte[] archivo)
        {
            // The file travels as archivos[0] fields, with Tipo set to 1.
            return O(cliente.PostJson("/Listas/ConvertirVersionPublica", new Dictionary<string, string>
            {
                { "archivos[0].base64", Convert.ToBase64String(archivo) }, { "archivos[0].filename", nombre },
                { "archivos[0].filetype", "application/octet-stream" }, { "archivos[0].filesize", archivo.Length.ToString() }, { "Tipo", "1" },
            }));
        }

        [Fact]
        public void LaVersionPublicaPoneLaLeyendaEnLugarDeCadaTextoMarcado()
        {
            var cliente = new Cliente();
            cliente.Entrar("administrador");
            Assert.Contains("ConvertirVersionPublica", cliente.GetText("/Listas/VersionPublica?token=" + cliente.Token));

            var respuesta = Convertir(cliente, "sentencia.docx", Docx("La actora ||Juana Pérez López|| con domicilio en ||Calle Uno 10|| demanda."));
            Assert.True((bool)respuesta["Correcto"]);
            // Objeto names the converted file under /VersionesPublicas/.
            byte[] publica = cliente.Get("/VersionesPublicas/" + respuesta["Objeto"]).Content.ReadAsByteArrayAsync().Result;
            string documento;
            using (var zip = new ZipArchive(new MemoryStream(publica)))
            using (var lector = new StreamReader(zip.GetEntry("word/document.xml").Open(), Encoding.UTF8))
                documento = lector.ReadToEnd();
            // Splitting on the legend and subtracting one counts its occurrences. Two marked spans
            // give three pieces, so the count is 2.
            Assert.Equal(2, documento.Split(new[] { "Eliminado: datos personales" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("Juana", documento);
            Assert.DoesNotContain("Calle Uno", documento);
            // Even the markers themselves must be gone, while the unmarked text after them stays.
            Assert.DoesNotContain("||", documento);
            Assert.Contains("demanda.", documento);
        }

        [Fact]
        public void LaVersionPublicaRechazaUnArchivoQueNoEsDeWord()
        {
            // Both a plain .pdf name and one that only contains ".docx" before a final ".pdf" are
            // refused.
            foreach (string nombre in new[] { "sentencia.pdf", "sentencia.docx.pdf" })
            {
                var respuesta = Convertir(new Cliente(), nombre, Encoding.ASCII.GetBytes("%PDF-1.4"));

                Assert.False((bool)respuesta["Correcto"]);
                Assert.Equal("Solo se aceptan archivos de Word", respuesta["Mensaje"]);
            }
        }

        [Fact]
        public void LaListaDeUnaSalaYUnMesSeEncuentraPorLaBusquedaSimpleYLaCompleta()
        {
            var cliente = new Cliente();
            Assert.Contains("BuscarListaSimple", cliente.GetText("/Listas/BusquedaSimp"));
            Assert.Contains("BuscarListaAcuerdos", cliente.GetText("/Reexpedicion/BuscarLista"));

            // The simple search returns a bare array, while the full search below wraps its rows
            // in Objeto.
            var simple = L(cliente.PostJson("/Listas/BuscarListaSimple", new Dictionary<string, string> { { "Sala", "1" }, { "FechaI", "2026-03-01" } }))
                .Select(O).ToList();
            // The two numbers are expected in this exact order.
            Assert.Equal(new[] { "101/2026/1ª-I", "102/2026/1ª-II" }, simple.Select(a => (string)a["Expediente"]));
            Assert.All(simple, a => Assert.Equal("Magistrada Rosa Primera", a["NombreMagistrado"]));

            // A date range plus the lower-case actor filter "gómez" leaves a single list entry.
            var completa = L(O(cliente.PostJson("/Reexpedicion/BuscarListaAcuerdos", new Dictionary<string, string>
            {
                { "Sala", "1" }, { "FechaI", "2026-03-01" }, { "FechaF", "2026-04-30" }, { "Actor", "gómez" },
            }))["Objeto"]).Select(O).ToList();
            Assert.Equal("103/2026/1ª-I", completa.Single()["Expediente"]);
        }
    }
}
