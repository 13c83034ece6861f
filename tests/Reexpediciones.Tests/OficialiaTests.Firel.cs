/*
 * Exercises the FIREL e-signature actions with throwaway certificates. Pfx runs the openssl
 * command twice in a temporary folder, once for a self-signed certificate and once to pack it with
 * its key into a .pfx, then deletes the folder. The tests register such a certificate and read
 * back the active one, sign the seeded agreement's PDF through FirmarSolicitud, stamp a PDF with
 * its validation link, and follow that link without a login to the FirmaE page and its information
 * action.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>E-signature: FIREL certificates (.pfx files made here with OpenSSL), signing a PDF
    /// through the evidence service, and validating a signed document from its link (FirmaE).</summary>
    public partial class OficialiaTests
    {
        [Fact]
        public void UnCertificadoFirelRegistradoQuedaActivoYReemplazaAlAnterior()
        {
            // The FIREL screen has to post to infoPFX.
            Assert.Contains("action=\"/Oficialia/infoPFX\"", cliente.GetText("/Oficialia/CertificadosFIREL?token=" + cliente.Token));

            // Two certificates are registered in turn. After each one, the active certificate must
            // be the one just registered.
            foreach (string nombre in new[] { "Firel anterior " + marca, "Firel nuevo " + marca })
            {
                byte[] pfx = Pfx(nombre, "clave" + marca);
                // The .pfx goes as base64 together with its password.
                var registrado = Json("/Oficialia/infoPFX", "b64pfx", Convert.ToBase64String(pfx), "contrasena", "clave" + marca, "idUsuario", idUsuario);
                var activo = (Dictionary<string, object>)Json("/Oficialia/ObtenerPFX", "idUsuario", idUsuario)["Objeto"];

                Assert.True((bool)registrado["Correcto"], "infoPFX: " + registrado["Mensaje"]);
                // Clave is the certificate's serial number, read here the same way from the same
                // bytes.
                Assert.Equal(new X509Certificate2(pfx, "clave" + marca).SerialNumber, activo["Clave"]);
                Assert.Equal(nombre, activo["Nombre"]);
                // Tipo comes back as 2 for these certificates.
                Assert.Equal(2, Entero(activo["Tipo"]));
            }
            // Without this user's login his certificate is not given.
            Assert.Null(Json(new Cliente(), "/Oficialia/ObtenerPFX", "idUsuario", idUsuario)["Objeto"]);
        }

        [Fact]
        public void UnCertificadoConOtraContrasenaSeRechaza()
        {
            // The certificate is packed with one password and then sent with another.
            byte[] pfx = Pfx("Firel ajeno " + marca, "clave" + marca);

            var registrado = Json("/Oficialia/infoPFX", "b64pfx", Convert.ToBase64String(pfx), "contrasena", "otra" + marca, "idUsuario", idUsuario);

            Assert.False((bool)registrado["Correcto"]);
            // The user may have no active certificate, hence the cast with "as" and the "?."
            // below.
            var activo = Json("/Oficialia/ObtenerPFX", "idUsuario", idUsuario)["Objeto"] as Dictionary<string, object>;
            // The refused certificate does not become the active one.
            Assert.NotEqual("Firel ajeno " + marca, activo?["Nombre"]);
        }

        [Fact]
        public void UnPdfFirmadoConElCertificadoVuelveDelServicioDeEvidencia()
        {
            Assert.Contains("action=\"/Oficialia/FirmarSolicitud\"", cliente.GetText("/Oficialia/CertificadosFIREL?token=" + cliente.Token));
            // The seeded agreement's PDF is the document that gets signed.
            byte[] pdf = cliente.Get("/Acuerdos/ACUERDO900.pdf").Content.ReadAsByteArrayAsync().Result;
            // One certificate serves both signings.
            string pfx = Convert.ToBase64String(Pfx("Firmante " + marca, "clave" + marca));

            // A name with a folder in it is saved under its own name in Temporal.
            foreach (string nombre in new[] { "solicitud.pdf", "carpeta/solicitud.pdf" })
            {
                // The second name holds a folder, which the signing still has to accept.
                var firmado = Json("/Oficialia/FirmarSolicitud", "pfx.base64", pfx, "pfx.filename", "firel.pfx", "passFirel", "clave" + marca,
                    "pdfDocumento.base64", Convert.ToBase64String(pdf), "pdfDocumento.filename", nombre);

                Assert.True((bool)firmado["Correcto"], "FirmarSolicitud: " + firmado["Mensaje"]);
                // The signed document in Objeto is base64 and is expected to match the PDF that
                // was sent.
                Assert.Equal(pdf, Convert.FromBase64String((string)firmado["Objeto"]));
            }
        }

        [Fact]
        public void ElEnlaceDeValidacionDeUnAcuerdoMuestraSuExpedienteYSusPartes()
        {
            // The reply body is the bare path of the stamped copy, not JSON.
            string sellado = cliente.Post("/Oficialia/agregarValidacionAcuerdo", new Dictionary<string, string> {
                { "ruta", "Acuerdos/ACUERDO900.pdf" }, { "idAcuerdo", AcuerdoConDocumento.ToString() } }).Content.ReadAsStringAsync().Result;
            // The stamped copy sits next to the source with "_val" before ".pdf".
            Assert.Equal("Acuerdos/ACUERDO900_val.pdf", sellado);
            string texto = TextoPdf(sellado, out _);
            Assert.Contains("Expediente 900/2024/1a-I", texto);
            // The link is Cliente.Base followed by /FirmaE/Validar?token=<hex>. Regex.Escape keeps
            // the base's dots literal, and group 1 holds the relative part.
            var enlace = Regex.Match(texto, Regex.Escape(Cliente.Base) + "(/FirmaE/Validar\\?token=[0-9a-f]+)");
            Assert.True(enlace.Success, "el PDF lleva el enlace de validación");

            // The page is opened by a client without a login.
            string pagina = new Cliente().GetText(enlace.Groups[1].Value);
            // The page's hidden fields carry type 2 and the agreement's id, which it passes on to
            // ObtenerInformacion.
            Assert.Contains("name=\"idTipo\" value=\"2\"", pagina);
            Assert.Contains("name=\"idDocumento\" value=\"" + AcuerdoConDocumento + "\"", pagina);
            // The information asked for directly matches the seeded case, parties and sala.
            var acuerdo = (Dictionary<string, object>)Json("/FirmaE/ObtenerInformacion", "idTipo", 2, "idDocumento", AcuerdoConDocumento)["Objeto"];
            Assert.Equal("900/2024/1a-I", acuerdo["numExpediente"]);
            Assert.Equal("Luc\u00eda Acuerdos", acuerdo["Actores"]);
            Assert.Equal("Director de Recaudaci\u00f3n", acuerdo["Autoridades"]);
            Assert.Equal("Primera Sala", acuerdo["Sala"]);

            // A document of two pages keeps both.
            File.WriteAllText(Path.Combine(Apoyo.Raiz, "src", "Temporal", "dos" + marca + ".pdf"), "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n"
                + "2 0 obj<</Type/Pages/Kids[3 0 R 4 0 R]/Count 2>>endobj\n3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]>>endobj\n"
                + "4 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF");
            // Stamps the hand-built two-page PDF written to Temporal above.
            string doble = cliente.Post("/Oficialia/agregarValidacionAcuerdo", new Dictionary<string, string> {
                { "ruta", "Temporal/dos" + marca + ".pdf" }, { "idAcuerdo", AcuerdoConDocumento.ToString() } }).Content.ReadAsStringAsync().Result;
            // "\b" keeps "/Type/Pages" from matching, so only page objects are counted.
            Assert.Equal(2, Regex.Matches(TextoPdf(doble, out _), "/Type/Page\\b").Count);
        }

        [Fact]
        public void UnTokenInventadoMuestraElDocumentoComoNoValido()
        {
            // A fresh 32-digit hex token has the link's shape but belongs to no document.
            string pagina = new Cliente().GetText("/FirmaE/Validar?token=" + Guid.NewGuid().ToString("N"));

            Assert.Contains("no es v\u00e1lido", pagina);
            // An invalid token gets no information call in its page.
            Assert.DoesNotContain("ObtenerInformacion", pagina);
        }

        [Fact]
        public void UnaPromocionYUnaNotificacionSeValidanConSuExpediente()
        {
            // Type 1 is a promotion, looked up by the seeded filing's id.
            var promocion = Json("/FirmaE/ObtenerInformacion", "idTipo", 1, "idDocumento", PromocionDeAcuerdos);
            // Type 3 is a notification, looked up by id 900.
            var notificacion = (Dictionary<string, object>)Json("/FirmaE/ObtenerInformacion", "idTipo", 3, "idDocumento", 900)["Objeto"];

            var documento = (Dictionary<string, object>)promocion["Objeto"];
            Assert.Equal("900/2024/1a-I", documento["numExpediente"]);
            Assert.Equal("Luc\u00eda Acuerdos", documento["Actores"]);
            Assert.Equal("Demanda", documento["TipoDocumento"]);
            // The notification belongs to the agreement that has a document.
            Assert.Equal(AcuerdoConDocumento, Entero(notificacion["idAcuerdo"]));
            Assert.Equal("Luc\u00eda Acuerdos", notificacion["NombreParte"]);
            Assert.Equal("Arturo Actuario", notificacion["Actuario"]);
        }

        /// <summary>A new self-signed certificate with its key, as a .pfx that Mono reads (OpenSSL 3's -legacy).</summary>
        private static byte[] Pfx(string nombre, string contrasena)
        {
            // A new folder for each call, so concurrent calls do not share files.
            string carpeta = Path.Combine(Path.GetTempPath(), "firel" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            try
            {
                // Makes a self-signed certificate with an unencrypted 2048-bit RSA key, valid for
                // 365 days, whose CN is the given name.
                Openssl(carpeta, "req -x509 -newkey rsa:2048 -nodes -days 365 -keyout clave.pem -out certificado.pem -subj \"/CN=" + nombre + "/O=Tribunal\"");
                // Packs the certificate and key into firel.pfx under the given password, using the
                // -legacy format that the method's own comment says Mono needs.
                Openssl(carpeta, "pkcs12 -export -legacy -in certificado.pem -inkey clave.pem -out firel.pfx -passout pass:" + contrasena);
                return File.ReadAllBytes(Path.Combine(carpeta, "firel.pfx"));
            }
            finally
            {
                // The folder and the key written in it are removed even when openssl fails.
                Directory.Delete(carpeta, true);
            }
        }

        /// <summary>
        /// Runs openssl with the given arguments in the folder and fails the test on a non-zero
        /// exit code, including openssl's error output in the message.
        /// </summary>
        private static void Openssl(string carpeta, string argumentos)
        {
            // UseShellExecute must be false for standard error to be redirected.
            var inicio = new ProcessStartInfo("openssl", argumentos) { WorkingDirectory = carpeta, UseShellExecute = false, RedirectStandardError = true };
            using (var proceso = Process.Start(inicio))
            {
                // Reading error output to the end before waiting keeps a full pipe from stalling
                // the process.
                string errores = proceso.StandardError.ReadToEnd();
                proceso.WaitForExit();
                Assert.True(proceso.ExitCode == 0, "openssl " + argumentos + ": " + errores);
            }
        }
    }
}
