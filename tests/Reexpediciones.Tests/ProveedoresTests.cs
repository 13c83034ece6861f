/*
 * Exercises supplier registration under /Reexpedicion and the RF22 page under /Reportes by posting
 * forms through one Cliente and matching the raw JSON or HTML with Contains and regexes instead of
 * deserializing it. Each instance makes a fresh random RFC, so Preregistrar creates a new supplier
 * per test, and later calls find it by that RFC or by the id it returns. Several tests follow an
 * order that matters: preregister, then authorize or renew, then validate, then download the
 * generated PDF. Enviar and Objeto are the shared helpers, and AssertPdf checks that a path serves
 * a PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>The supplier registry (Reexpedicion) and the RF22 column picker (Reportes).</summary>
    public class ProveedoresTests
    {
        private readonly Cliente cliente = new Cliente();
        /// <summary>
        /// "PRV" plus ten upper-case hex characters gives a thirteen-character RFC, unique per test
        /// instance.
        /// </summary>
        private readonly string rfc = "PRV" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        /// <summary>
        /// Renewal file names carry the current year, so the expected paths are built from it.
        /// </summary>
        private static readonly int Anio = DateTime.Now.Year;

        /// <summary>
        /// Arguments alternate name and value; the reply comes back as raw text for string
        /// matching.
        /// </summary>
        private string Enviar(string accion, params string[] campos)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < campos.Length; i += 2)
                form.Add(new KeyValuePair<string, string>(campos[i], campos[i + 1]));
            return cliente.Post("/Reexpedicion/" + accion, form).Content.ReadAsStringAsync().Result;
        }

        private static string Objeto(string json)
        {
            // For {"Correcto":true,"Objeto":42} this yields 42; for a quoted path it skips the
            // opening quote and stops at the closing one. It also stops at a comma or brace, and
            // returns empty when there is no Objeto.
            return Regex.Match(json, "\"Objeto\":\"?([^\",}]*)").Groups[1].Value;
        }

        private int Preregistrar()
        {
            string json = Enviar("GuardarProveedor", "TipoAlta", "1", "TipoPersona", "1", "prov_RFC", rfc,
                "prov_Nombre", "Papelería " + rfc, "prov_Calle", "Juárez", "prov_CP", "91000", "rep_Nombre", "Juan Pérez",
                "Banco", "Banco Ejemplo", "CLABE", "012345678901234567");
            Assert.Contains("\"Correcto\":true", json);
            // int.Parse throws if Objeto is missing or not a number, failing the test here.
            return int.Parse(Objeto(json));
        }

        private void AssertPdf(string ruta)
        {
            var respuesta = cliente.Get(ruta);
            Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            // The body must start with the four-byte PDF signature; a shorter body makes GetString
            // throw.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(respuesta.Content.ReadAsByteArrayAsync().Result, 0, 4));
        }

        [Fact]
        public void UnProveedorSePreregistraSeEncuentraYDescargaSuFormato()
        {
            Assert.Contains("action=\"/Reexpedicion/GuardarProveedor\"", cliente.GetText("/Reexpedicion/Index"));
            int id = Preregistrar();

            // The search uses the RFC in lower case and must still find the upper-case record.
            Assert.Contains("\"Id\":" + id + ",\"RFC\":\"" + rfc + "\"", Enviar("BuscarProveedor", "Cadena", rfc.ToLower()));
            Assert.Contains("\"Razon_Social\":\"Papelería " + rfc + "\"", Enviar("ObtenerProveedor", "RFC", rfc));
            // Opening the modal is what writes the _g PDF under /Temporal, so it is fetched only
            // afterwards.
            Assert.Contains("/Temporal/" + rfc + "_g.pdf", cliente.GetText("/Reexpedicion/ModalProveedor?idProveedor=" + id));
            AssertPdf("/Temporal/" + rfc + "_g.pdf");
            string enlace = Objeto(Enviar("DownloadPDF", "RFC", rfc));
            // DownloadPDF returns a download link rather than the file itself.
            Assert.Equal("/Reexpedicion/Descargar?RFC=" + rfc, enlace);
            AssertPdf(enlace);
        }

        [Fact]
        public void ElMismoRFCNoSePreregistraDosVeces()
        {
            Preregistrar();

            string json = Enviar("GuardarProveedor", "TipoAlta", "1", "TipoPersona", "2", "prov_RFC", rfc, "prov_Nombre", "Otra");

            Assert.Contains("\"Correcto\":false,\"Mensaje\":\"El RFC ya esta dado de alta\"", json);
        }

        [Fact]
        public void ComprasEntraAutorizaCorrigeEImprimeElOficio()
        {
            Assert.Contains("action=\"/Reexpedicion/Logeo\"", cliente.GetText("/Reexpedicion/Login"));
            string entrada = Enviar("Logeo", "usuario", "rec_materiales", "password", "Reex2026");
            // A successful login replies with Mensaje "1", and the reply must not echo the
            // submitted password.
            Assert.Contains("\"Correcto\":true,\"Mensaje\":\"1\"", entrada);
            Assert.DoesNotContain("Reex2026", entrada);
            Assert.Contains("action=\"/Reexpedicion/AutorizarProveedor\"", cliente.GetText("/Reexpedicion/Configuradores"));
            int id = Preregistrar();

            // The authorization reply carries Fecha_Aceptacion in the \/Date(ms)\/ JSON date form.
            Assert.Matches("\"Fecha_Aceptacion\":\"\\\\/Date\\(\\d+\\)", Enviar("AutorizarProveedor", "idProveedor", id.ToString()));
            Assert.Contains("\"Correcto\":true", Enviar("ActualizarProveedor", "TipoAlta", "2", "TipoPersona", "1", "prov_RFC", rfc,
                "prov_Nombre", "Papelería " + rfc, "prov_Telefono", "228 555 0101"));
            string proveedor = Enviar("ObtenerProveedor", "RFC", rfc);
            // An update through ActualizarProveedor sets Modificacion and stores the new phone
            // number.
            Assert.Contains("\"Modificacion\":true", proveedor);
            Assert.Contains("\"Telefono\":\"228 555 0101\"", proveedor);
            Assert.Contains("/Temporal/" + rfc + "_oficio.pdf", cliente.GetText("/Reexpedicion/ModalOficioProveedor?idProveedor=" + id));
            AssertPdf("/Temporal/" + rfc + "_oficio.pdf");
        }

        [Fact]
        public void UnaContrasenaIncorrectaDeComprasSeRechaza()
        {
            // Only the case of the first letter differs from the accepted password, so the check
            // must be case-sensitive.
            string json = Enviar("Logeo", "usuario", "rec_materiales", "password", "reex2026");

            Assert.Contains("\"Correcto\":false,\"Mensaje\":\"El usuario o contraseña son incorrectos\"", json);
        }

        [Fact]
        public void LaRenovacionDelAnoSeRegistraConSuAcuseYSeValidaConSuOficio()
        {
            Assert.Contains("action=\"/Reexpedicion/RenovarProveedorRFC\"", cliente.GetText("/Reexpedicion/RenovarProveedor"));
            int id = Preregistrar();

            // NumProveedor is "PROV-" followed by the supplier's id.
            Assert.Contains("\"Id\":" + id + ",\"RFC\":\"" + rfc + "\"", Enviar("BuscarProveedorRFC", "RFC", rfc, "NumProveedor", "PROV-" + id));
            string acuse = Objeto(Enviar("RenovarProveedorRFC", "idProveedor", id.ToString()));
            // The renewal acuse is saved as Acuses/RFC_year.pdf and is served through Download.
            Assert.Equal("Acuses/" + rfc + "_" + Anio + ".pdf", acuse);
            AssertPdf("/Reexpedicion/Download?ruta=" + acuse);
            // The validation page loaded for this RFC must already hold it in a form value.
            Assert.Contains("value=\"" + rfc + "\"", cliente.GetText("/Reexpedicion/RBGL_AUT?log=true&RFC=" + rfc));
            string oficio = Objeto(Enviar("AutorizarRenovacion", "RFC", rfc));
            Assert.Equal("Acuses/" + rfc + "_Renovacion_" + Anio + ".pdf", oficio);
            AssertPdf("/Reexpedicion/Download?ruta=" + oficio);
            // After AutorizarRenovacion the supplier's search row gains a Fecha_Validacion.
            Assert.Matches("\"RFC\":\"" + rfc + "\".*\"Fecha_Validacion\":\"\\\\/Date", Enviar("BuscarProveedor", "Cadena", rfc));
        }

        [Fact]
        public void LaRenovacionSeValidaSoloUnaVezDespuesDeHacerseUnaVez()
        {
            int id = Preregistrar();

            // Validation before any renewal is refused.
            Assert.Contains("El proveedor no ha hecho la renovación", Enviar("AutorizarRenovacion", "RFC", rfc));
            Assert.Contains("\"Correcto\":true", Enviar("RenovarProveedorRFC", "idProveedor", id.ToString()));
            // Each step succeeds only once: a second renewal is refused, and so is a second
            // validation after the first.
            Assert.Contains("La renovación ya fue realizada", Enviar("RenovarProveedorRFC", "idProveedor", id.ToString()));
            Assert.Contains("\"Correcto\":true", Enviar("AutorizarRenovacion", "RFC", rfc));
            Assert.Contains("El proveedor ya realizó la validación", Enviar("AutorizarRenovacion", "RFC", rfc));
        }

        [Fact]
        public void LaBusquedaPorRFCPideElNumeroDeProveedorConSuGuion()
        {
            int id = Preregistrar();

            // Without the hyphen the number is rejected as malformed; with it but a different id,
            // the result is an empty list.
            Assert.Contains("El formato de número de proveedor es invalido", Enviar("BuscarProveedorRFC", "RFC", rfc, "NumProveedor", "PROV" + id));
            Assert.Contains("\"Objeto\":[]", Enviar("BuscarProveedorRFC", "RFC", rfc, "NumProveedor", "PROV-" + (id + 1000)));
        }

        [Fact]
        public void LasDescargasNoSalenDeSusCarpetas()
        {
            // Paths that climb out of the Acuses or supplier folders must answer 404 rather than
            // serve the file.
            Assert.Equal(HttpStatusCode.NotFound, cliente.Get("/Reexpedicion/Download?ruta=Acuses/../Web.config").StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, cliente.Get("/Reexpedicion/Descargar?RFC=../Acuses/x").StatusCode);
        }

        [Fact]
        public void RF22MuestraLasColumnasDelReporteCuatroPorFilaEnSuOrden()
        {
            Assert.Contains("href=\"/Reportes/RF22\"", cliente.GetText("/Reportes/Index"));

            // Each table row becomes the list of its value="..." words; Singleline lets a row span
            // several lines.
            var filas = Regex.Matches(cliente.GetText("/Reportes/RF22"), "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(fila => Regex.Matches(fila.Value, "value=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList())
                .ToList();

            Assert.Equal(new[] { "Motivoexclusion", "UsuarioSolicito", "UsuarioExclusion", "FechaExclusion" }, filas[0]);
            Assert.Equal(new[] { "Observaciones", "Id", "Consecutivo", "FechaRegistro" }, filas[1]);
            // Six rows of four make 24 columns, the last one StrTipoEntrada.
            Assert.Equal(6, filas.Count);
            Assert.All(filas, fila => Assert.Equal(4, fila.Count));
            Assert.Equal("StrTipoEntrada", filas.Last().Last());
        }
    }
}
