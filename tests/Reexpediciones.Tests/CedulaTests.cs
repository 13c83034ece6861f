/*
 * Registers professional licences through Cedula/GuardarCedula with front and back images, then
 * searches, validates and mails the resulting letter from the verification screen. Registrar
 * builds the form as the page sends it. Each image is added as base64 with its file name, type and
 * size under an indexed archivos prefix, and Buscar searches by the licence number. Each test uses
 * a new random licence number, so every search finds only that test's rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>Registering a professional licence (Cedula/Index) and verifying it (Cedula/ListaCedula).</summary>
    public class CedulaTests
    {
        /// <summary>
        /// The front is a jpg from the repository. Reverso is the same bytes with one zero byte
        /// appended, so the two stored files differ and each can be told apart when read back.
        /// </summary>
        internal static readonly byte[] Frente = File.ReadAllBytes(Path.Combine(Apoyo.Raiz, "src", "Resources", "logotejav.jpg"));
        internal static readonly byte[] Reverso = new List<byte>(Frente) { 0 }.ToArray();

        private static string Unico()
        {
            // Eight upper-case hex characters taken from a new Guid.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        /// <summary>Sends the registration form as Cedula/Index does, with the given images.</summary>
        internal static dynamic Registrar(Cliente cliente, string cedula, string nombre, params byte[][] imagenes)
        {
            // A list of pairs is used instead of a dictionary, so the indexed image fields follow
            // the text fields in the order they are added.
            var campos = new List<KeyValuePair<string, string>>();
            foreach (var campo in new Dictionary<string, string> {
                { "Nombre", nombre }, { "ApPaterno", "Perez" }, { "ApMaterno", "Lopez" }, { "Cedula", cedula },
                { "CURP", "PELJ800101HVZRPN09" }, { "CorreoE", cedula + "@titular.example" }, { "CorreoO", cedula + "@otro.example" },
                { "Dir", "Calle Uno 1" }, { "Tel", "2280000000" } })
                campos.Add(campo);
            for (int i = 0; i < imagenes.Length; i++)
            {
                // For n images the indexes run from 0 to n-1; with a single image only archivos[0]
                // is sent, which the server rejects.
                campos.Add(new KeyValuePair<string, string>("archivos[" + i + "].base64", Convert.ToBase64String(imagenes[i])));
                campos.Add(new KeyValuePair<string, string>("archivos[" + i + "].filename", cedula + ".jpg"));
                campos.Add(new KeyValuePair<string, string>("archivos[" + i + "].filetype", "image/jpeg"));
                campos.Add(new KeyValuePair<string, string>("archivos[" + i + "].filesize", imagenes[i].Length.ToString()));
            }
            return Apoyo.Json(cliente.Post("/Cedula/GuardarCedula", campos));
        }

        internal static dynamic Buscar(Cliente cliente, string cadena)
        {
            return Apoyo.Json(cliente.Post("/Cedula/BuscarListaCedula", new Dictionary<string, string> { { "Cadena", cadena } }));
        }

        [Fact]
        public void UnaCedulaSeRegistraConSusDosImagenesYQuedaEnVerificacion()
        {
            var cliente = new Cliente();
            string pantalla = cliente.GetText("/Cedula/Index");
            Assert.Contains("action=\"/Cedula/GuardarCedula\"", pantalla);
            Assert.Contains("Aviso de privacidad", pantalla);
            string cedula = "CP" + Unico();

            Assert.True(Registrar(cliente, cedula, "Juan", Frente, Reverso)["Correcto"]);

            Assert.Contains("action=\"/Cedula/BuscarListaCedula\"", cliente.GetText("/Cedula/CheckCedula"));
            // The search must find exactly one row, and status 1 is the state a new registration
            // is left in.
            dynamic registro = Assert.Single(Buscar(cliente, cedula));
            Assert.Equal(1, registro["Estatus"]);
            // Images are stored in a folder named REG- plus the record id; the front file carries
            // _3_ and the back _4_, each followed by the licence number.
            string carpeta = Path.Combine(Apoyo.Raiz, "src", "Archivos", "REG-" + registro["id"]);
            Assert.Equal(Frente, File.ReadAllBytes(Assert.Single(Directory.GetFiles(carpeta, "Cedula_FTE*_3_" + cedula + ".jpg"))));
            Assert.Equal(Reverso, File.ReadAllBytes(Assert.Single(Directory.GetFiles(carpeta, "Cedula_FTE*_4_" + cedula + ".jpg"))));
        }

        [Fact]
        public void LaCedulaValidadaMuestraSusImagenesYSuOficioLlegaPorCorreoALasDosDirecciones()
        {
            var cliente = new Cliente();
            string cedula = "CP" + Unico(), nombre = "Titular" + Unico();
            Registrar(cliente, cedula, nombre, Frente, Reverso);
            Assert.Contains("action=\"/Cedula/Logeo\"", cliente.GetText("/Cedula/ListaCedula"));
            // Logs in to the verification module; the reply carries the user name but must not
            // carry a password field.
            dynamic usuario = Apoyo.Json(cliente.Post("/Cedula/Logeo", new Dictionary<string, string> { { "usuario", "cedulas" }, { "Contrasena", "Reex2026" } }));
            Assert.Equal("cedulas", usuario["Usuario"]);
            Assert.False(usuario.ContainsKey("Contrasena"));
            // The id comes from the first row of the search reply.
            int id = Buscar(cliente, cedula)[0]["id"];

            dynamic imagenes = Apoyo.Json(cliente.Post("/Cedula/ObtenerImagenes", new Dictionary<string, string> { { "id", id.ToString() } }));
            // Images come back as data URIs, front then back; telling them apart relies on Reverso
            // differing from Frente.
            Assert.Equal("data:image/jpg;base64," + Convert.ToBase64String(Frente), imagenes["Objeto"][0]);
            Assert.Equal("data:image/jpg;base64," + Convert.ToBase64String(Reverso), imagenes["Objeto"][1]);
            // The images are read for this lookup only: a file is not read by a path that a request gives.
            Assert.Equal(System.Net.HttpStatusCode.NotFound, cliente.Get("/Cedula/LeerArchivo?DirRemota=/REG-" + id).StatusCode);

            // Status 3 is set; the record then shows 3 with a validation date, and the mail
            // reports it as Válida.
            dynamic estatus = Apoyo.Json(cliente.Post("/Cedula/RegistrarEstatus", new Dictionary<string, string> { { "idCedula", id.ToString() }, { "idestatus", "3" } }));
            Assert.True(estatus["Correcto"]);
            dynamic registro = Buscar(cliente, cedula)[0];
            Assert.Equal(3, registro["Estatus"]);
            Assert.NotNull(registro["Fecha_Validacion"]);

            Assert.True(Apoyo.Json(cliente.Post("/Cedula/MandarOficioCedula", new Dictionary<string, string> { { "Cedula", cedula } }))["Correcto"]);
            string correo = Apoyo.Correo(m => m.Contains("X-RcptTo: " + cedula + "@titular.example"));
            Assert.NotNull(correo);
            // Both addresses sit on one X-RcptTo header, so the second is looked for within the
            // first such line.
            Assert.Contains(cedula + "@otro.example", Regex.Match(correo, "X-RcptTo: .*").Value);
            // The letter is attached under the licence number followed by _Cedula.pdf.
            Assert.Contains("name=" + cedula + "_Cedula.pdf", correo);
            Assert.Contains("El resultado fue: <b>Válida</b>", correo);

            var vista = cliente.Get("/Cedula/ModalOficioCedula?Cedula=" + cedula);
            // The modal must declare utf-8 as its charset, since the page carries accented text.
            Assert.Equal("utf-8", vista.Content.Headers.ContentType.CharSet);
            string modal = vista.Content.ReadAsStringAsync().Result;
            // The first href that contains no # is the link to the letter, which lies under
            // /Temporal/.
            string oficio = Regex.Match(modal, "href=\"([^\"#]+)").Groups[1].Value;
            Assert.Equal("/Temporal/" + cedula + "_Cedula.pdf", oficio);
            // The holder's unique name is looked for in parentheses, the way the PDF writes it as
            // a text string.
            Assert.Contains("(" + nombre + ")", Apoyo.TextoPdf(cliente.Get(oficio).Content.ReadAsByteArrayAsync().Result));
        }

        [Fact]
        public void UnNumeroDeCedulaYaRegistradoSeRechaza()
        {
            var cliente = new Cliente();
            string cedula = "CP" + Unico();
            Registrar(cliente, cedula, "Primero", Frente, Reverso);

            // A second registration with the same number but another name.
            dynamic respuesta = Registrar(cliente, cedula, "Segundo", Frente, Reverso);

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("Ya se encuentra dado de Alta el número de Cedula Profesional", respuesta["Mensaje"]);
            // The first registration stays as it was: one row, still carrying the first name.
            Assert.Equal("Primero", Assert.Single(Buscar(cliente, cedula))["Nombre"]);
        }

        [Fact]
        public void UnaCedulaConUnaSolaImagenSeRechaza()
        {
            var cliente = new Cliente();
            string cedula = "CP" + Unico();

            dynamic respuesta = Registrar(cliente, cedula, "Juan", Frente);

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("Debe de adjuntar los dos lados de la Cedula Profesional", respuesta["Mensaje"]);
            // The rejected registration leaves no row behind.
            Assert.Empty(Buscar(cliente, cedula));
        }

        [Fact]
        public void ElAccesoDelModuloRechazaUnaContrasenaIncorrecta()
        {
            var respuesta = new Cliente().Post("/Cedula/Logeo", new Dictionary<string, string> { { "usuario", "cedulas" }, { "Contrasena", "otra" } });

            // A wrong password yields a reply without the user name; the successful login
            // elsewhere checks the opposite.
            Assert.DoesNotContain("cedulas", respuesta.Content.ReadAsStringAsync().Result);
        }
    }
}
