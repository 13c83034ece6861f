/*
 * Drives the sentencing desk over HTTP and checks its JSON replies, its screens, the database and
 * the files it stores. Each call goes through a Cliente logged in as some role, or through a fresh
 * one with no login. Enviar flattens alternating name/value arguments into form fields. Archivo
 * adds a file as plain base64 fields, and EnviarConArchivo sends a real multipart form instead.
 * Replies are read as the envelope of Correcto, Mensaje and Objeto, and Lista and Fila cast its
 * parts. Turnar has to run before any lookup of a case in first instance, because it creates the
 * record that PrimeraInstancia finds by case number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>
    /// The sentencing desk (Cedula): its screens and lists, users and passwords, first and second
    /// instance, amparos and the case lookup. Each test works on its own seeded case of 2024 in the
    /// Primera Sala (db/sentencias/seed.sql): 901 to 906, 908 and 909; 907 is only in the published
    /// lists. The seeded proyectista is user 2.
    /// </summary>
    public class EscritorioSentenciasTests
    {
        /// <summary>
        /// The upload content in most tests. Several tests read a stored file back and compare it
        /// byte for byte with this array, so the server must keep uploads unchanged.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%escritorio\n");

        /// <summary>
        /// Blocks on the body with .Result and parses it with JavaScriptSerializer. Whole numbers
        /// come back boxed as int when they fit, which is why tests compare against int literals or
        /// cast with (int). Any body that is not a JSON object fails the cast.
        /// </summary>
        private static Dictionary<string, object> Leer(HttpResponseMessage respuesta)
        {
            return (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(respuesta.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Posts a desk endpoint with name/value pairs and returns its JSON reply.</summary>
        private static Dictionary<string, object> Enviar(Cliente cliente, string accion, params string[] pares)
        {
            // pares alternates name, value, name, value. For example ("idProy", "2") becomes one
            // field, idProy=2. An odd count throws on pares[i + 1].
            var campos = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < pares.Length; i += 2)
                campos.Add(new KeyValuePair<string, string>(pares[i], pares[i + 1]));
            // The action name is appended to /Cedula/ and sent through the given client.
            return Leer(cliente.Post("/Cedula/" + accion, campos));
        }

        /// <summary>Posts a form with a file, as the screens' multipart forms do.</summary>
        private static Dictionary<string, object> EnviarConArchivo(string accion, params string[] pares)
        {
            // Does not use any Cliente, so the post carries no login. The file part is always Pdf,
            // named sentencia.pdf, in the field "archivo".
            var contenido = new MultipartFormDataContent();
            for (int i = 0; i < pares.Length; i += 2)
                contenido.Add(new StringContent(pares[i + 1]), pares[i]);
            contenido.Add(new ByteArrayContent(Pdf), "archivo", "sentencia.pdf");
            using (var http = new HttpClient())
                return Leer(http.PostAsync(Cliente.Base + "/Cedula/" + accion, contenido).Result);
        }

        /// <summary>
        /// Builds the four fields that carry a file as ordinary form values. Archivo("Doc", Pdf,
        /// "turno.pdf") gives Doc.base64, Doc.filename=turno.pdf, Doc.filetype and Doc.filesize=21,
        /// which is the byte count of Pdf.
        /// </summary>
        private static string[] Archivo(string campo, byte[] bytes, string nombre)
        {
            return new[] { campo + ".base64", Convert.ToBase64String(bytes), campo + ".filename", nombre,
                           campo + ".filetype", "application/octet-stream", campo + ".filesize", bytes.Length.ToString() };
        }

        /// <summary>
        /// Objeto is either a flat array of rows or an array of arrays. With indice -1 the whole
        /// array is returned. Otherwise one inner array is picked: in the ConsultaExpedientePri
        /// reply, 0 holds the case rows and 1 holds its documents.
        /// </summary>
        private static object[] Lista(Dictionary<string, object> respuesta, int indice = -1)
        {
            var objeto = (object[])respuesta["Objeto"];
            return indice < 0 ? objeto : (object[])objeto[indice];
        }

        private static Dictionary<string, object> Fila(object fila)
        {
            return (Dictionary<string, object>)fila;
        }

        /// <summary>Opens a desk screen with the session's token and checks it has its forms.</summary>
        private static string Pantalla(Cliente cliente, string accion, params string[] formularios)
        {
            // The session token travels in the query string. A missing action attribute for any
            // listed form fails the test, so renaming an endpoint that a screen posts to is caught
            // here.
            string html = cliente.GetText("/Cedula/" + accion + "?token=" + cliente.Token);
            foreach (string formulario in formularios)
                Assert.Contains("action=\"/Cedula/" + formulario + "\"", html);
            return html;
        }

        /// <summary>The mesa turns a seeded case over to the proyectista with a PDF; returns the
        /// first-instance record's id.</summary>
        private static int Turnar(int consecutivo)
        {
            // Uses a new mesa login on each call, so the caller's session is not involved.
            var mesa = new Cliente();
            mesa.Entrar("mesa");
            // The case id is consecutivo + 8200, so 902 becomes 9102. The proyectista is chosen
            // through Sec_Edo, and the upload goes in the Doc file fields.
            var respuesta = Enviar(mesa, "GuardarPrimeraSentecia", new[] {
                "idExpediente", (consecutivo + 8200).ToString(), "idSala", "1", "Actor", "Actor del " + consecutivo,
                "Autoridad", "Tesorería Municipal", "Acto", "Crédito fiscal", "Tipo_Doc", "1", "Sec_Edo", "2", "id_usuario", "1",
                "FechaTurno", "2026-01-12", "FechaTermino", "2026-02-12" }.Concat(Archivo("Doc", Pdf, "turno.pdf")).ToArray());
            Assert.True((bool)respuesta["Correcto"]);
            // The turning reply carries no id, so the new record is found again by its case
            // number.
            return PrimeraInstancia(mesa, consecutivo);
        }

        private static int PrimeraInstancia(Cliente cliente, int consecutivo)
        {
            // Mensaje "1" is required here. The id is taken from the first row of the first inner
            // list.
            var encontrado = Enviar(cliente, "ConsultaExpedientePri", "Cadena", Numero(consecutivo));
            Assert.Equal("1", encontrado["Mensaje"]);
            // Convert.ToInt32 accepts whichever numeric type the deserializer produced.
            return Convert.ToInt32(Fila(Lista(encontrado, 0)[0])["id"]);
        }

        private static string Numero(int consecutivo)
        {
            // For example, 906 gives "906/2024/1a-I".
            return consecutivo + "/2024/1a-I";
        }

        private static string IdUsuario(string html)
        {
            // Takes the first hidden input named idUsuario or idProy that has a numeric value. If
            // there is none, the result is an empty string.
            return Regex.Match(html, "name=\"(?:idUsuario|idProy)\" value=\"(\\d+)\"").Groups[1].Value;
        }

        private static string NuevoUsuario(string perfil, string contrasena)
        {
            var administrador = new Cliente();
            administrador.Entrar("administrador");
            // "u" plus ten hex characters of a new Guid keeps names fresh on every run.
            // GuardarUsuario refuses a name that is already taken, as
            // UnNombreDeUsuarioOcupadoSeRechaza shows.
            string usuario = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Profile "1" users land on DashBoardMesa and profile "2" users on DashBoard, as the
            // tests below assert.
            var alta = Enviar(administrador, "GuardarUsuario", "Usuario", usuario, "Contrasena", contrasena,
                              "Nombre", "Nombre de " + usuario, "idArea", "1", "idPerfil", perfil);
            Assert.True((bool)alta["Correcto"]);
            return usuario;
        }

        [Fact]
        public void LasListasEIndicadoresMuestranElExpedienteTurnadoPorProyectistaYPorSala()
        {
            Turnar(901);
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            // Checks that every screen still posts to the list and indicator endpoints that the
            // rest of the test calls.
            Pantalla(proyectista, "DashBoard", "Indicadores", "Indicadores_general", "Lista_Primera", "Lista_Segunda", "Lista_Amparo");
            Pantalla(proyectista, "ListaPrimeraInstancia", "Lista_Primera_area", "Cat_Sala");
            Pantalla(proyectista, "ListaSegundaInstancia", "Lista_Segunda_area", "Lista_Segunda_General", "Lista_Amparo_Resueltos");
            Pantalla(proyectista, "Expedientedigital", "ConsultaExpediente", "ObtenerDocumentos");
            Pantalla(proyectista, "SegundaInstancia", "GuardarSegundaInstancia");
            Pantalla(proyectista, "RecursoRevision", "AgregarSegundaInstancia");
            Pantalla(proyectista, "Perfil", "ActualizarContrasena");
            Pantalla(proyectista, "PrimeraInstancia", "AgregarPrimeraInstancia");

            // The case turned to user 2 must appear both in that user's own list and in the list
            // for area 1.
            Assert.Contains(Lista(Enviar(proyectista, "Lista_Primera", "idProy", "2")), f => (string)Fila(f)["NumExpediente"] == "901/2024/1a-I");
            Assert.Contains(Lista(Enviar(proyectista, "Lista_Primera_area", "idArea", "1")), f => (string)Fila(f)["NumExpediente"] == "901/2024/1a-I");
            var propios = Fila(Lista(Enviar(proyectista, "Indicadores", "idUsuario", "2"))[0]);
            // The check is ">= 1", not an exact count, because other tests also turn their cases
            // to user 2.
            Assert.True((int)propios["Turnados"] >= 1);
            var mesa = new Cliente();
            mesa.Entrar("mesa");
            Pantalla(mesa, "DashBoardMesa", "Indicadores_area", "GuardarPrimeraSentecia");
            var director = new Cliente();
            string landing = director.Entrar("director");
            Assert.Contains("action=\"/Cedula/Indicadores_general\"", landing);
            // The director's sala id is read from a hidden input on the page shown after login.
            var sala = Lista(Enviar(director, "Indicadores_area", "idSala", Regex.Match(landing, "name=\"idSala\" value=\"(\\d+)\"").Groups[1].Value));
            // The per-sala indicator row for the seeded proyectista must give the same Turnados
            // count that the proyectista sees for himself.
            Assert.Equal(propios["Turnados"], Fila(sala.Single(f => (string)Fila(f)["Nombre"] == "Pedro Proyectista"))["Turnados"]);
        }

        [Fact]
        public void UnaContrasenaCambiadaEntraYLaAnteriorYaNo()
        {
            // Profile "1" is used, so this user's landing page is DashBoardMesa (checked below).
            string usuario = NuevoUsuario("1", "Inicial2026");
            var cliente = new Cliente();
            cliente.Entrar(usuario, "Inicial2026");
            string perfil = Pantalla(cliente, "Perfil", "ActualizarContrasena");
            var otro = new Cliente();
            otro.Entrar("mesa");
            // A different logged-in user posting this user's idUsuario must be refused. The id is
            // read from the owner's own profile page.
            Assert.False((bool)Enviar(otro, "ActualizarContrasena", "Contrasena", "Ajena2026", "idUsuario", IdUsuario(perfil))["Correcto"]);

            // The owner's own session, with the same id, succeeds.
            Assert.True((bool)Enviar(cliente, "ActualizarContrasena", "Contrasena", "Nueva2026", "idUsuario", IdUsuario(perfil))["Correcto"]);

            var nueva = new Cliente();
            nueva.Entrar(usuario, "Nueva2026");
            Assert.Equal("/Cedula/DashBoardMesa", nueva.Pagina.AbsolutePath);
            // The old password must now fail with the usual login error.
            Assert.Contains("Nombre de usuario o contraseña incorrectos", new Cliente().Entrar(usuario, "Inicial2026"));
        }

        [Fact]
        public void UnProyectistaDadoDeAltaEntraConSuListaVaciaYDadoDeBajaDesaparece()
        {
            var administrador = new Cliente();
            administrador.Entrar("administrador");
            Pantalla(administrador, "Perfil", "GuardarUsuario", "EliminarUsuario", "Cat_Perfiles");
            // Profile "2" makes this user a proyectista.
            string usuario = NuevoUsuario("2", "Alta2026");

            var nuevo = new Cliente();
            string html = nuevo.Entrar(usuario, "Alta2026");
            Assert.Equal("/Cedula/DashBoard", nuevo.Pagina.AbsolutePath);
            string id = IdUsuario(html);
            // A new proyectista has no turned cases. The id used here comes from the landing page.
            Assert.Empty(Lista(Enviar(nuevo, "Lista_Primera", "idProy", id)));
            var indicadores = Enviar(nuevo, "Indicadores", "idUsuario", id);
            Assert.True((bool)indicadores["Correcto"]);
            // Turnados is zero rather than missing. The comparison with int 0 relies on the
            // deserializer returning an int.
            Assert.Equal(0, Fila(Lista(indicadores)[0])["Turnados"]);
            // The proyectista catalogue lists the new user but returns Contrasena as null.
            Assert.Null(Fila(Lista(Enviar(administrador, "Cat_Proyectistas", "idSala", "1")).Single(f => (string)Fila(f)["Usuario"] == usuario))["Contrasena"]);

            Assert.True((bool)Enviar(administrador, "EliminarUsuario", "idUsuario", id)["Correcto"]);

            // After deletion the user is gone from the catalogue and can no longer log in.
            Assert.DoesNotContain(Lista(Enviar(administrador, "Cat_Proyectistas", "idSala", "1")), f => (string)Fila(f)["Usuario"] == usuario);
            Assert.Contains("Nombre de usuario o contraseña incorrectos", new Cliente().Entrar(usuario, "Alta2026"));
        }

        [Fact]
        public void UnExpedienteTurnadoQuedaConSuProyectistaYSuDocumento()
        {
            int primera = Turnar(902);
            var mesa = new Cliente();
            mesa.Entrar("mesa");
            Pantalla(mesa, "DashBoardMesa", "ConsultaExpedientePri", "GuardarPrimeraSentecia", "Cat_Proyectistas", "Cat_TipoDoc");

            var encontrado = Enviar(mesa, "ConsultaExpedientePri", "Cadena", "902/2024/1a-I", "idSala", "1");
            // Searching by number and sala returns the record that Turnar created.
            Assert.Equal(primera, Fila(Lista(encontrado, 0)[0])["id"]);
            // Secretario_Edo echoes the Sec_Edo value 2 that Turnar sent.
            Assert.Equal(2, Fila(Lista(encontrado, 0)[0])["Secretario_Edo"]);
            string ruta = (string)Fila(Lista(encontrado, 1).Single())["RutaRemota"];
            // The stored path is the case number with "/" turned into "_", used both as the folder
            // and as the file prefix, followed by _Expediente.pdf.
            Assert.Equal("902_2024_1a-I/902_2024_1a-I_Expediente.pdf", ruta);
            // The uploaded bytes are served back unchanged under /Expedientes/.
            Assert.Equal(Pdf, mesa.Get("/Expedientes/" + ruta).Content.ReadAsByteArrayAsync().Result);

            // Case 9108 already has a first-instance record, so a second turning is refused. The
            // count below shows that no extra row was added.
            Assert.False((bool)Enviar(mesa, "GuardarPrimeraSentecia", new[] { "idExpediente", "9108", "idSala", "1", "Actor", "Tomás Conforme",
                "Autoridad", "Tesorería Municipal", "Acto", "Cobro de predial", "Tipo_Doc", "1", "Sec_Edo", "2", "id_usuario", "1",
                "FechaTurno", "2026-01-12", "FechaTermino", "2026-02-12" }.Concat(Archivo("Doc", Pdf, "turno.pdf")).ToArray())["Correcto"]);
            // Apoyo.Sql gives the count as a long, hence 1L.
            Assert.Equal(1L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"Primera_Instancia\" WHERE \"idExpediente\" = 9108"));
        }

        [Fact]
        public void UnaSentenciaYSuVersionPublicaQuedanEnDiscoSinElTextoOculto()
        {
            Turnar(903);
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            Pantalla(proyectista, "PrimeraInstancia", "ConsultaExpedientePri", "AgregarPrimeraInstancia", "VersionPublicaSentencias");
            string primera = PrimeraInstancia(proyectista, 903).ToString();

            // Sent as multipart with no login. idSentido and the resolution fields are recorded
            // against the first-instance id.
            Assert.True((bool)EnviarConArchivo("AgregarPrimeraInstancia", "idNumExpediente", primera, "idSentido", "1",
                "PuntosResolutivos", "Se declara la nulidad.", "Criterios", "Legalidad", "OtrosCriterios", "Ninguno",
                "Sintesis", "Nulidad del crédito.", "FechaResolucion", "2026-03-02", "idUsuario", "2")["Correcto"]);
            // Text between "||" markers is the part that must be hidden in the public version.
            byte[] docx = Docx("Sentencia publica: el actor ||Juan Secreto Perez|| obtiene la nulidad.");
            // idTipoDoc 7 is also the type used below to find the stored sentence among the case
            // documents.
            Assert.True((bool)Enviar(proyectista, "VersionPublicaSentencias", new[] { "idNumExpediente", primera, "idTipoDoc", "7" }
                .Concat(Archivo("archivo", docx, "sentencia.docx")).ToArray())["Correcto"]);

            var sentencia = Fila(Lista(Enviar(proyectista, "ConsultaExpedientePri", "Cadena", "903/2024/1a-I"), 1)
                .Single(d => (int)Fila(d)["idTipoDoc"] == 7));
            // Backslashes are replaced so the path compares the same whatever separator it was
            // stored with.
            string ruta = ((string)sentencia["RutaRemota"]).Replace('\\', '/');
            // The path is laid out as year, sala name, the number without its "-I" suffix, and
            // Sentencias, followed by the full number with _Sentencia.pdf.
            Assert.Equal("2024/Primera Sala/903_2024_1a/Sentencias/903_2024_1a-I_Sentencia.pdf", ruta);
            // Reads the file straight from disk under src/Docs to prove it was written there, not
            // only served.
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(Apoyo.Raiz, "src", "Docs", ruta)));
            byte[] publica = proyectista.Get("/Expedientes/" + sentencia["RutaRemotaPub"]).Content.ReadAsByteArrayAsync().Result;
            string texto = Apoyo.TextoPdf(publica);
            // The public version is a PDF whose text has the marked span replaced by eight
            // asterisks, with the "||" markers removed.
            Assert.Contains("Sentencia publica: el actor ******** obtiene la nulidad.", texto);
            Assert.DoesNotContain("Secreto", texto);
        }

        [Fact]
        public void UnRecursoDeRevisionRecibeSuTocaSuPonenteYSuSentencia()
        {
            int primera = Turnar(904);
            // Marks case 9104 as challenged. Without this, ConultaExpedientesRecRev refuses the
            // case, as UnExpedienteNoImpugnadoNoEntraASegundaInstancia shows.
            Assert.True((bool)Leer(new Cliente().Post("/Oficialia/ImpugnarSentencia", new Dictionary<string, string> {
                { "idExpediente", "9104" }, { "fechaImpugnacon", "2026-03-05" }, { "revisionista", "1" } }))["Correcto"]);
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            Pantalla(proyectista, "SegundaInstancia", "ConultaExpedientesRecRev", "GuardarSegundaInstancia", "GuardarTOCA",
                     "GuardarSegundaInsProyPonente", "RecibirExpedienteSalaS");
            Assert.Equal(primera, Fila(Lista(Enviar(proyectista, "ConultaExpedientesRecRev", "Cadena", "904/2024/1a-I"), 0)[0])["id"]);
            // Ticks make the TOCA unique on each run, because a TOCA already in use is refused.
            string toca = "TOCA-904/" + DateTime.Now.Ticks;
            string[] asignacion = { "idNumExpediente", primera.ToString(), "idAreaP", "5", "MesaSalaSuperior", "1",
                                    "TOCA.TOCA", toca, "TOCA.idParte", "1", "idUsuario", "3" };

            Assert.True((bool)Enviar(proyectista, "GuardarSegundaInstancia", asignacion)["Correcto"]);
            // Posting the identical assignment a second time must fail with the duplicate-TOCA
            // message.
            Assert.Equal("El número de TOCA ya está asignado", Enviar(proyectista, "GuardarSegundaInstancia", asignacion)["Mensaje"]);
            // Index 3 of the lookup holds the second-instance rows. Its id is what GuardarTOCA and
            // the ponente assignment need.
            string segunda = Fila(Lista(Enviar(proyectista, "ConultaExpedientesRecRev", "Cadena", "904/2024/1a-I"), 3).Single())["id"].ToString();
            // An accumulated TOCA is added before the ponente is assigned, and another one after,
            // so both orders are covered.
            Assert.True((bool)Enviar(proyectista, "GuardarTOCA", "toca.idSegunda", segunda, "toca.TOCA", toca + "-A", "toca.idParte", "2", "idUsuario", "3")["Correcto"]);
            Assert.True((bool)Enviar(proyectista, "GuardarSegundaInsProyPonente", "idSegInstancia", segunda, "idProyectista", "2",
                "FechaTurno", "2026-03-10", "FechaTermino", "2026-04-10", "idUsuario", "3")["Correcto"]);
            Assert.True((bool)Enviar(proyectista, "GuardarTOCA", "toca.idSegunda", segunda, "toca.TOCA", toca + "-B", "toca.idParte", "2", "idUsuario", "3")["Correcto"]);
            // The lookup joins the main TOCA and its accumulated ones in the form "<main> y sus
            // acumulados <A>, <B>".
            string tocas = toca + " y sus acumulados " + toca + "-A, " + toca + "-B";
            Assert.Equal(tocas, Fila(Lista(Enviar(proyectista, "ConultaExpedientesRecAmp", "Cadena", "904/2024/1a-I"), 3)[0])["TOCA"]);
            // The combined TOCA text must be the same before and after the expediente is received
            // in the higher sala.
            Assert.True((bool)Enviar(proyectista, "RecibirExpedienteSalaS", "idExpediente", primera.ToString(), "idUsuario", "3")["Correcto"]);
            Assert.Equal(tocas, Fila(Lista(Enviar(proyectista, "ConsultarExpedienteSeg", "Cadena", "904/2024/1a-I", "idUsuario", "2"), 3)[0])["TOCA"]);
            // idNumExpediente is left last with no value, so each call can append a different
            // expediente id.
            string[] sentencia = { "idSentido", "2", "PuntosResolutivos", "Se confirma.", "Criterios", "Legalidad", "Sintesis", "Se confirma la sentencia.",
                                   "FechaResolucion", "2026-04-01", "Aprobado", "1", "votos", "3", "idUsuario", "2", "idNumExpediente" };
            // Without a file the post is refused with "El archivo no se adjuntó".
            Assert.Equal("El archivo no se adjuntó", Enviar(proyectista, "AgregarSegundaInstancia", sentencia.Concat(new[] { primera.ToString() }).ToArray())["Mensaje"]);
            // With a file but an unknown expediente, the post is refused.
            Assert.False((bool)EnviarConArchivo("AgregarSegundaInstancia", sentencia.Concat(new[] { "999999" }).ToArray())["Correcto"]);
            Assert.True((bool)EnviarConArchivo("AgregarSegundaInstancia", sentencia.Concat(new[] { primera.ToString() }).ToArray())["Correcto"]);
            // A successful second-instance sentence adds exactly one Promociones row for 9104 with
            // idEtapaProcesal 22.
            Assert.Equal(1L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"Promociones\" WHERE \"idNumExpediente\" = 9104 AND \"idEtapaProcesal\" = 22"));

            var recurso = Fila(Lista(Enviar(proyectista, "Lista_Segunda", "idProy", "2")).Single(f => (string)Fila(f)["NumExpediente"] == "904/2024/1a-I"));
            // Lista_Segunda joins all three TOCAs with ", ", unlike the lookup's wording above.
            Assert.Equal(toca + ", " + toca + "-A, " + toca + "-B", recurso["TOCA"]);
            Assert.Equal("904_2024_1a-I_SentenciaRevision.pdf", Path.GetFileName(((string)recurso["Segunda_Sentencia"]).Replace('\\', '/')));
            // The main TOCA and both accumulated ones are listed for the case.
            Assert.Equal(3, Lista(Enviar(proyectista, "Lista_Tocas", "idExpediente", "9104")).Length);
        }

        [Fact]
        public void UnAmparoSeAsignaYSuSentenciaSeRegistra()
        {
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            Pantalla(proyectista, "RecursoRevision", "ConultaExpedientesRecAmp", "ConsultarExpedienteSegProy", "GuardarAsignacionAmparo", "GuardarSentenciaAmparo");
            // Case 9105 is seeded so that it can be found here without calling Turnar first. Index
            // 0 holds its row.
            Assert.Equal(9105, Fila(Lista(Enviar(proyectista, "ConsultarExpedienteSegProy", "Cadena", "905/2024/1a-I", "idUsuario", "2"), 0)[0])["id"]);

            // Records the amparo with its cuaderno number and demand PDF.
            Assert.True((bool)Enviar(proyectista, "GuardarAsignacionAmparo", new[] { "idNumExpediente", "9105", "ExpAmp", "AD-77/2025",
                "FechaNotificacion", "2025-02-03", "FechaTermino", "2025-02-20", "idOrgano", "1", "idUsuario", "2" }
                .Concat(Archivo("Doc", Pdf, "amparo.pdf")).ToArray())["Correcto"]);
            // Registers the amparo's sentence for the same case.
            Assert.True((bool)Enviar(proyectista, "GuardarSentenciaAmparo", new[] { "idNumExpediente", "9105", "FechaSentenciaCump", "2025-06-30",
                "idAprobado", "1", "votos", "3", "idUsuario", "2" }.Concat(Archivo("Doc", Pdf, "sentencia.pdf")).ToArray())["Correcto"]);

            // The same assignment on case 9109 must be refused, and the count below shows that no
            // amparo row was written for it.
            Assert.False((bool)Enviar(proyectista, "GuardarAsignacionAmparo", new[] { "idNumExpediente", "9109", "ExpAmp", "AD-78/2025",
                "FechaNotificacion", "2025-02-03", "FechaTermino", "2025-02-20", "idOrgano", "1", "idUsuario", "2" }
                .Concat(Archivo("Doc", Pdf, "amparo.pdf")).ToArray())["Correcto"]);
            Assert.Equal(0L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"Recurso_Amparo\" WHERE \"Cuaderno_Amparo\" = 'AD-78/2025'"));

            var amparo = Fila(Lista(Enviar(proyectista, "Lista_Amparo", "idProy", "2")).Single(f => (string)Fila(f)["Cuaderno_Amparo"] == "AD-77/2025"));
            Assert.NotNull(amparo["Fecha_Sentencia"]);
            // The sentence path follows the same pattern of folder plus file prefix, ending in
            // _SentenciaAmparo.pdf.
            Assert.Equal("905_2024_1a-I/905_2024_1a-I_SentenciaAmparo.pdf", amparo["Sentencia_Amparo"]);
            // The demand uploaded with the assignment is served unchanged under the
            // _DemandaAmparo.pdf name.
            Assert.Equal(Pdf, proyectista.Get("/Expedientes/905_2024_1a-I/905_2024_1a-I_DemandaAmparo.pdf").Content.ReadAsByteArrayAsync().Result);
            // Index 4 of this lookup holds the case's amparos.
            Assert.Contains(Lista(Enviar(proyectista, "ConultaExpedientesRecAmp", "Cadena", "905/2024/1a-I"), 4), a => (string)Fila(a)["Cuaderno_Amparo"] == "AD-77/2025");
        }

        [Fact]
        public void LaBusquedaEncuentraElExpedienteConSusDocumentos()
        {
            Turnar(906);
            var director = new Cliente();
            director.Entrar("director");
            Pantalla(director, "Expedientedigital", "ConsultaExpediente", "ObtenerDocumentos");

            var encontrado = Enviar(director, "ConsultaExpediente", "Cadena", "906/2024/1a-I", "idSala", "1");
            // Mensaje "1" marks a case found among the turned ones, unlike the "2" in the next
            // test.
            Assert.Equal("1", encontrado["Mensaje"]);
            var expediente = Fila(Lista(encontrado, 0)[0]);
            Assert.Equal("Actor del 906", expediente["Actor"]);
            Assert.Equal("906_2024_1a-I/906_2024_1a-I_Expediente.pdf", Fila(Lista(encontrado, 1).Single())["RutaRemota"]);
            // ObtenerDocumentos takes the expediente id from the lookup row and returns the single
            // document that Turnar uploaded.
            var documento = Fila(Lista(Enviar(director, "ObtenerDocumentos", "idExpediente", expediente["idExpediente"].ToString())).Single());
            Assert.Equal("Expediente", documento["Descripcion"]);
        }

        [Fact]
        public void UnExpedienteSinTurnarSeBuscaEnLasListasPublicadas()
        {
            // Case 907 was never turned. The search is made with no login.
            var encontrado = Enviar(new Cliente(), "ConsultaExpediente", "Cadena", "907/2024/1a-I", "idSala", "1");

            // Mensaje "2" marks a hit from the published lists. Objeto is then a flat array of
            // rows, not an array of arrays.
            Assert.Equal("2", encontrado["Mensaje"]);
            Assert.Equal("Laura Lista Publicada", Fila(Lista(encontrado).Single())["Actor"]);
        }

        [Fact]
        public void UnaTocaRepetidaSeRechazaSinCrearOtraSegundaInstancia()
        {
            var cliente = new Cliente();
            // Case 9109 already holds TOCA-909/2024, so opening second instance for 9108 with that
            // TOCA must fail.
            var repetida = Enviar(cliente, "GuardarSegundaInstancia", "idNumExpediente", "9108", "idAreaP", "5", "MesaSalaSuperior", "1",
                                  "TOCA.TOCA", "TOCA-909/2024", "TOCA.idParte", "1", "idUsuario", "3");
            // Adding that TOCA again as an accumulated one on 9109 must also fail.
            var acumulada = Enviar(cliente, "GuardarTOCA", "toca.idSegunda", "9109", "toca.TOCA", "TOCA-909/2024", "toca.idParte", "1", "idUsuario", "3");

            Assert.False((bool)repetida["Correcto"]);
            Assert.False((bool)acumulada["Correcto"]);
            Assert.Equal("El número de TOCA ya está asignado", acumulada["Mensaje"]);
            // The refusal leaves 9108 with no TOCA and 9109 with just its one.
            Assert.Empty(Lista(Enviar(cliente, "Lista_Tocas", "idExpediente", "9108")));
            var tocas = Enviar(cliente, "Lista_Tocas", "idExpediente", "9109");
            Assert.True((bool)tocas["Correcto"]);
            Assert.Single(Lista(tocas));
        }

        [Fact]
        public void UnExpedienteNoImpugnadoNoEntraASegundaInstancia()
        {
            // Case 908 has no challenge on record, so it cannot enter second instance.
            var respuesta = Enviar(new Cliente(), "ConultaExpedientesRecRev", "Cadena", "908/2024/1a-I");

            Assert.False((bool)respuesta["Correcto"]);
            Assert.Equal("El expediente no está impugnado", respuesta["Mensaje"]);
        }

        [Fact]
        public void LosIndicadoresDeUnUsuarioQueNoEsProyectistaSeNiegan()
        {
            // User 1 is not a proyectista, so its indicators are refused.
            Assert.False((bool)Enviar(new Cliente(), "Indicadores", "idUsuario", "1")["Correcto"]);
        }

        [Fact]
        public void UnNombreDeUsuarioOcupadoSeRechaza()
        {
            // "proyectista" is an existing login, so creating another user with that name fails.
            var respuesta = Enviar(new Cliente(), "GuardarUsuario", "Usuario", "proyectista", "Contrasena", "x", "Nombre", "Otro",
                                   "idArea", "1", "idPerfil", "2");

            Assert.False((bool)respuesta["Correcto"]);
            Assert.Equal("El nombre de usuario ya esta asignado a otro usuario", respuesta["Mensaje"]);
        }

        /// <summary>A .docx whose only paragraph is the text given.</summary>
        private static byte[] Docx(string texto)
        {
            // Builds the three parts a minimal Word package needs: the content types, the package
            // relationship to the document, and the document itself. texto goes into the XML
            // unescaped, so it must not contain '<' or '&'.
            var partes = new Dictionary<string, string> {
                { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>" },
                { "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>" },
                { "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>" + texto + "</w:t></w:r></w:p></w:body></w:document>" },
            };
            using (var memoria = new MemoryStream())
            {
                // The archive is disposed before ToArray so that its central directory is written.
                // MemoryStream.ToArray still works after the stream is closed.
                using (var zip = new ZipArchive(memoria, ZipArchiveMode.Create))
                    foreach (var parte in partes)
                        using (var escritor = new StreamWriter(zip.CreateEntry(parte.Key).Open()))
                            escritor.Write(parte.Value);
                return memoria.ToArray();
            }
        }

    }
}
