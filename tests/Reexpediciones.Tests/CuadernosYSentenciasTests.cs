/*
 * Drives the sentencing desk's sub-file (cuaderno), sentence and first-instance actions from end
 * to end over HTTP. Each test works the same way: it opens a screen with Pantalla to check the
 * Oficialia actions its forms post to and to read the user id the screen holds, back-captures a
 * fresh case with Capturar, then posts form fields through Json or Correcto. The results are
 * checked in the JSON replies, in the generated PDFs or in rows read back with Apoyo.Sql. Form
 * fields go in as alternating name/value arguments that Pares pairs up, and Lista and Elementos
 * unwrap the list that replies carry in "Objeto". The random marca and consecutive number keep
 * each test's rows apart in the shared databases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>
    /// The sub-files (cuadernos) of a case and their covers, the interlocutory sentences and indirect
    /// amparos turned to a proyectista, the Sala Superior's sentences and the first-instance sentence
    /// that the sala turns (Sentencias/AsignacionCuaderno, Lista_SentenciasInterlocutorias(Res),
    /// Lista_AmparoIndirecto(Res), SentenciasSS; Oficialia/ConsultarExpediente; Cedula/PrimeraInstancia).
    /// Each test back-captures its own case of 2018 in the Primera Sala, whose seeded proyectista is
    /// user 2: no lawsuit is registered, so the salas' rotation is left alone.
    /// </summary>
    public class CuadernosYSentenciasTests
    {
        /// <summary>
        /// Proyectista has to be the id that the "proyectista" login holds, because
        /// ObtenerExpedienteProy only answers when idUsuario matches the session's user, as the
        /// last test shows.
        /// </summary>
        private const int Proyectista = 2, Actuario = 6;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own oficialia session,
        /// opened by the constructor.
        /// </summary>
        private readonly Cliente oficialia = new Cliente();
        /// <summary>
        /// Eight hex characters of a fresh GUID. They are added to actor names and to cuaderno and
        /// oficio numbers, so queries can pick out this test's rows from earlier runs.
        /// </summary>
        private readonly string marca = Guid.NewGuid().ToString("N").Substring(0, 8);

        public CuadernosYSentenciasTests()
        {
            oficialia.Entrar("oficialia");
        }

        [Fact]
        public void CadaCuadernoAbiertoEnUnExpedienteImprimeSuCaratulaConSusDatosEnSuArchivo()
        {
            // The cover actions are checked on this screen as well as the save actions, so a
            // renamed form action fails here before anything is posted.
            string usuario = Pantalla(oficialia, "AsignacionCuaderno", "GuardarCuadernoInejecucion", "GuardarCuadernoEjecucion",
                "GuardarCuadernoAcumulacion", "GuardarCuadernoIncidenteNotif", "GuardarCuadernoIncidenteInter", "GuardarCuadernoAntecedente",
                "GuardarCuadernoAmparoDirecto", "GuardarCuadernoAmparoIndirecto", "GenerarCaratulaCuadIncInter", "GenerarCaratulaAntecedente");
            var caso = Capturar();
            // The entries are kept in the same order as titulos below: the Zip pairs each cover
            // with its expected title by position.
            var caratulas = new List<(string Ruta, string Numero)>();
            // Short numbers, so that each fits its cell of the cover's table.
            foreach (var (guardar, caratula, campoUsuario, numero) in new[] {
                ("GuardarCuadernoInejecucion", "GenerarCaratulaCuadeInej", "idusuario", "CI01"), ("GuardarCuadernoEjecucion", "GenerarCaratulaCuadEjec", "idUsuario", "CE02"),
                ("GuardarCuadernoAcumulacion", "GenerarCaratulaCuadAcum", "idUsuario", "CA03"), ("GuardarCuadernoIncidenteNotif", "GenerarCaratulaCuadIncNotif", "idUsuario", "CN04"),
                ("GuardarCuadernoIncidenteInter", "GenerarCaratulaCuadIncInter", "idUsuario", "CT05") })
            {
                // The field name for the user varies per row: the inejecución save takes
                // "idusuario" in lower case. The action name is passed as the assertion's message,
                // so a failure shows which save was refused.
                Assert.True(Correcto(oficialia, guardar, campoUsuario, usuario, "cuaderno.idPromocion", caso.Promocion,
                    "cuaderno.NumCuaderno", numero, "cuaderno.FechaInicio", "2026-03-02"), guardar);
                caratulas.Add((Caratula(caratula, "idPromocion", caso.Promocion), numero));
            }
            // An antecedentes cuaderno is keyed by the case (idExpediente), not by its filing, and
            // gets its own promoción. Its cover therefore has to be asked for with that promoción,
            // which is read back from the listing.
            Assert.True(Correcto(oficialia, "GuardarCuadernoAntecedente", "idUsuario", usuario, "cuaderno.idExpediente", caso.Id,
                "cuaderno.NumCuaderno", "AN06", "cuaderno.FechaInicio", "2026-03-02"));
            // Single fails if the listing holds no antecedentes cuaderno for this case, or more
            // than one.
            var antecedente = Lista(Json(oficialia, "ObtenerCuadernoAntecedente")).Single(c => Equals(c["idExpediente"], caso.Id));
            caratulas.Add((Caratula("GenerarCaratulaAntecedente", "idPromocion", antecedente["idPromocion"]), "AN06"));
            // The amparo saves return the cover's path in "Objeto" themselves, so Caratula is
            // called on the save action. The indirecto save takes its number and date unprefixed.
            caratulas.Add((Caratula("GuardarCuadernoAmparoDirecto", "idUsuario", usuario, "idPromocion", caso.Promocion, "cuaderno.idExpediente", caso.Id,
                "cuaderno.NumJuicioAmparo", "AD07", "cuaderno.FechaInicio", "2026-03-02"), "AD07"));
            caratulas.Add((Caratula("GuardarCuadernoAmparoIndirecto", "idUsuario", usuario, "idPromocion", caso.Promocion,
                "NumJuicioAmparo", "AI08", "FechaInicio", "2026-03-02"), "AI08"));

            // The order is the five loop entries, then AN06, AD07 and AI08. Each fragment stops
            // before any accented letter, so for example "inejecuci" matches a title that reads
            // "inejecución".
            var titulos = new[] { "inejecuci", "de ejecuci", "acumulaci", "nulidad de notificaciones", "interrupci", "antecedentes", "amparo directo", "amparo indirecto" };
            // Eight distinct paths show that no cover was written over another's file.
            Assert.Equal(8, caratulas.Select(c => c.Ruta).Distinct().Count());
            foreach (var (caratula, titulo) in caratulas.Zip(titulos, (c, t) => (c, t)))
            {
                // The path is relative to the site root. The PDF's text is extracted before the
                // assertions are run.
                string texto = Apoyo.TextoPdf(oficialia.Get("/" + caratula.Ruta).Content.ReadAsByteArrayAsync().Result);
                Assert.Contains(titulo, texto);
                Assert.Contains(caso.Numero, texto);
                Assert.Contains(caratula.Numero, texto);
                // The cover numbers are letters plus digits, so none can occur inside the case
                // number ("123456/2018/1a-I"). A hit here means that this cover printed another
                // cuaderno's data.
                Assert.DoesNotContain(caratulas.Where(c => c.Numero != caratula.Numero), otro => texto.Contains(otro.Numero));
            }
        }

        [Fact]
        public void SoloUnCuadernoDeInterrupcionHaceQueLaPromocionYaLoTenga()
        {
            string usuario = Pantalla(oficialia, "AsignacionCuaderno", "ExisteCuadernoInter");
            var caso = Capturar();
            // A notification-nullity cuaderno is saved first, to show that it does not count as an
            // interrupción cuaderno.
            Assert.True(Correcto(oficialia, "GuardarCuadernoIncidenteNotif", "idUsuario", usuario, "cuaderno.idPromocion", caso.Promocion,
                "cuaderno.NumCuaderno", "N-" + marca, "cuaderno.FechaInicio", "2026-03-02"));

            Assert.False((bool)Json(oficialia, "ExisteCuadernoInter", "idPromocion", caso.Promocion)["Objeto"]);
            Assert.True(Correcto(oficialia, "GuardarCuadernoIncidenteInter", "idUsuario", usuario, "cuaderno.idPromocion", caso.Promocion,
                "cuaderno.NumCuaderno", "I-" + marca, "cuaderno.FechaInicio", "2026-03-02"));
            // The same lookup now answers true, once the interrupción cuaderno exists.
            Assert.True((bool)Json(oficialia, "ExisteCuadernoInter", "idPromocion", caso.Promocion)["Objeto"]);
        }

        [Fact]
        public void LosCuadernosDeInejecucionEjecucionYAntecedentesQuedanEnElLibroDeOficios()
        {
            string usuario = Pantalla(oficialia, "AsignacionCuaderno");
            var caso = Capturar();
            // Each oficio number ends in "-" + marca, so the LIKE filter below matches only the
            // three oficios of this test.
            Assert.True(Correcto(oficialia, "GuardarCuadernoInejecucion", "idusuario", usuario, "cuaderno.idPromocion", caso.Promocion,
                "cuaderno.NumCuaderno", "1", "cuaderno.NumOficio", "OI-" + marca, "cuaderno.FechaInicio", "2026-03-02"));
            Assert.True(Correcto(oficialia, "GuardarCuadernoEjecucion", "idUsuario", usuario, "cuaderno.idPromocion", caso.Promocion,
                "cuaderno.NumCuaderno", "2", "cuaderno.NumOficio", "OE-" + marca, "cuaderno.FechaInicio", "2026-03-02"));
            Assert.True(Correcto(oficialia, "GuardarCuadernoAntecedente", "idUsuario", usuario, "cuaderno.idExpediente", caso.Id,
                "cuaderno.NumCuaderno", "3", "cuaderno.NumOficio", "OA-" + marca, "cuaderno.FechaInicio", "2026-03-02"));

            // string_agg ordered by id lists the oficios in the order they were saved:
            // inejecución, ejecución, antecedentes.
            Assert.Equal("CUADERNO DE INEJECUCIÓN, CUADERNO DE EJECUCIÓN, CUADERNO DE ANTECEDENTES", Apoyo.Sql("sentencias",
                "SELECT string_agg(\"Destinatario\", ', ' ORDER BY id) FROM dbo.\"LibroOficios\" WHERE \"NumExpediente\" = @p0 AND \"idSala\" = 6 AND \"NumOficio\" LIKE @p1",
                caso.Numero, "%-" + marca));
        }

        [Fact]
        public void CadaCuadernoDeAntecedentesDeUnExpedienteTieneSuPromocionYSuCaratula()
        {
            string usuario = Pantalla(oficialia, "AsignacionCuaderno");
            var caso = Capturar();
            // Two antecedentes cuadernos are saved on the same case.
            foreach (string numero in new[] { "A1-" + marca, "A2-" + marca })
                Assert.True(Correcto(oficialia, "GuardarCuadernoAntecedente", "idUsuario", usuario, "cuaderno.idExpediente", caso.Id,
                    "cuaderno.NumCuaderno", numero, "cuaderno.FechaInicio", "2026-03-02"));

            var cuadernos = Lista(Json(oficialia, "ObtenerCuadernoAntecedente")).Where(c => Equals(c["idExpediente"], caso.Id)).ToList();
            // Two distinct promociones show that each antecedentes save creates its own filing.
            Assert.Equal(2, cuadernos.Select(c => c["idPromocion"]).Distinct().Count());
            foreach (var cuaderno in cuadernos)
            {
                // A lookup by a cuaderno's promoción has to return exactly that cuaderno and no
                // other.
                var propio = Lista(Json(oficialia, "ObtenerCuadernoAntecedente", "idPromocion", cuaderno["idPromocion"])).Single();
                Assert.Equal(cuaderno["NumCuaderno"], propio["NumCuaderno"]);
                Assert.Equal("Sala", propio["Parte"]);
            }
        }

        [Fact]
        public void UnaCaratulaSinSuCuadernoSeRehusa()
        {
            var caso = Capturar();
            // No acumulación cuaderno was saved for this filing, so the cover request has nothing
            // to print.
            var respuesta = Json(oficialia, "GenerarCaratulaCuadAcum", "idPromocion", caso.Promocion);
            Assert.False((bool)respuesta["Correcto"]);
            Assert.Null(respuesta["Objeto"]);
        }

        [Fact]
        public void UnaInterlocutoriaYUnAmparoIndirectoTurnadosPasanDePendientesAResueltos()
        {
            // Both kinds of sentence are turned through GuardarInterlocutoria and differ only in
            // the type id. Type 4 is the one that the amparo indirecto table takes, as the next
            // test shows.
            foreach (var (pantalla, lista, tipo) in new[] { ("Lista_SentenciasInterlocutorias", "ObtenerSentenciasInterlocutorias", 2),
                                                              ("Lista_AmparoIndirecto", "ObtenerAmparoIndirectos", 4) })
            {
                string usuario = Pantalla(oficialia, pantalla, "GuardarInterlocutoria", lista, "ObtenerProyectistas");
                // The resolved list is a separate screen ("Res" suffix), which posts to the same
                // list action.
                Pantalla(oficialia, pantalla + "Res", lista, "SentenciaturnadaActuaria");
                var caso = Capturar();
                // The seeded proyectista has to be offered for the Primera Sala (idSala 1).
                Assert.Contains(Lista(Json(oficialia, "ObtenerProyectistas", "idSala", 1)), p => Equals(p["id"], Proyectista));
                // The values are strings so that the same array can be posted again with the
                // resolution fields appended.
                string[] turno = { "idUsuario", usuario, "sentencia.idPromocion", caso.Promocion.ToString(), "sentencia.idTipoSentencia", tipo.ToString(),
                                   "sentencia.idProyectista", Proyectista.ToString(), "sentencia.FechaTurno", "2026-03-02", "sentencia.FechaTermino", "2026-03-20" };
                // turnadas(0) reads the pending list and turnadas(1) the resolved one, both
                // filtered to the Primera Sala, the seeded proyectista and this case's filing.
                Func<int, List<Dictionary<string, object>>> turnadas = resueltas => Lista(Json(oficialia, lista, "resueltas", resueltas, "idTipo", 0,
                    "idSala", 1, "idProyectista", Proyectista)).Where(s => Equals(s["idPromocion"], caso.Promocion)).ToList();

                Assert.True(Correcto(oficialia, "GuardarInterlocutoria", turno));
                // While it is pending, the turned sentence appears once, under this case's number.
                Assert.Equal(caso.Numero, turnadas(0).Single()["numExpediente"]);
                Assert.Empty(turnadas(1));
                // The same turn is saved again with a sense, a date and the resolving user. The
                // two checks below show that this moves the one record to the resolved list
                // instead of adding a second row.
                Assert.True(Correcto(oficialia, "GuardarInterlocutoria", turno.Concat(new[] { "sentencia.SentidoResolucion", "3",
                    "sentencia.FechaResolucion", "2026-03-18", "sentencia.idUsuarioSentencia", usuario }).ToArray()));
                Assert.Empty(turnadas(0));
                var resuelta = turnadas(1).Single();
                Assert.Equal("3", resuelta["Sentido"]);
                // JavaScriptSerializer reads dates as UTC, so the value is turned back to local
                // time before it is compared with the resolution date.
                Assert.Equal(new DateTime(2026, 3, 18), ((DateTime)resuelta["FechaResolucion"]).ToLocalTime());
            }
        }

        [Fact]
        public void UnAmparoIndirectoQuedaEnSuTablaYNoEntreLasInterlocutorias()
        {
            string usuario = Pantalla(oficialia, "Lista_AmparoIndirecto", "GuardarInterlocutoria");
            var caso = Capturar();
            Assert.True(Correcto(oficialia, "GuardarInterlocutoria", "idUsuario", usuario, "sentencia.idPromocion", caso.Promocion, "sentencia.idTipoSentencia", 4,
                "sentencia.idProyectista", Proyectista, "sentencia.FechaTurno", "2026-03-02", "sentencia.FechaTermino", "2026-03-20"));

            // The interlocutory lookup finds nothing for a type 4 turn.
            Assert.Null(Json(oficialia, "ObtenerSentenciaInterlocutoria", "Promocion", caso.Promocion)["Objeto"]);
            // The amparo indirecto lookup finds it, with the proyectista it was turned to.
            Assert.Equal(Proyectista, ((Dictionary<string, object>)Json(oficialia, "ObtenerAmparoIndirecto", "idPromocion", caso.Promocion)["Objeto"])["idProyectista"]);
            Assert.DoesNotContain(Lista(Json(oficialia, "ObtenerSentenciasInterlocutorias", "resueltas", 0, "idTipo", 0)), s => Equals(s["idPromocion"], caso.Promocion));
        }

        [Fact]
        public void LasListasSiguenElUltimoTurnoPorProyectistaYPorSala()
        {
            string usuario = Pantalla(oficialia, "Lista_SentenciasInterlocutorias");
            var caso = Capturar();
            // The same filing is turned twice, last to user 4.
            foreach (int proyectista in new[] { Proyectista, 4 })
                Assert.True(Correcto(oficialia, "GuardarInterlocutoria", "idUsuario", usuario, "sentencia.idPromocion", caso.Promocion, "sentencia.idTipoSentencia", 1,
                    "sentencia.idProyectista", proyectista, "sentencia.FechaTurno", "2026-03-02", "sentencia.FechaTermino", "2026-03-20"));
            Func<object[], bool> incluye = filtros => Lista(Json(oficialia, "ObtenerSentenciasInterlocutorias", new object[] { "resueltas", 0 }
                .Concat(filtros).ToArray())).Any(s => Equals(s["idPromocion"], caso.Promocion));

            // The pending list follows only the latest turn. The case shows up for proyectista 4
            // in sala 1, but not for the first proyectista, not for another sala, and not for
            // another type.
            Assert.True(incluye(new object[] { "idTipo", 1, "idProyectista", 4, "idSala", 1 }));
            Assert.False(incluye(new object[] { "idTipo", 1, "idProyectista", Proyectista }));
            Assert.False(incluye(new object[] { "idTipo", 1, "idSala", 2 }));
            Assert.False(incluye(new object[] { "idTipo", 3 }));
        }

        [Fact]
        public void LaSentenciaTurnadaAActuariaDaElActuarioDelAcuerdoDeSuEtapa()
        {
            var caso = Capturar(); // its filing is of stage 1
            // Before any agreement exists, the lookup answers 0.
            Assert.Equal(0, Json(oficialia, "SentenciaturnadaActuaria", "idPromocion", caso.Promocion, "idTipoSentencia", 1)["Objeto"]);
            // Agreements come from the salas' desks, which no screen here is.
            Apoyo.Sql("sentencias", "INSERT INTO dbo.\"Acuerdo\" (\"idPromocion\", \"NotifSalaS\", \"idUsuarioNotificacion\", \"Activo\", \"FechaAlta\", \"IdUsuarioAlta\") " +
                      "VALUES (@p0, false, @p1, true, now(), 1)", caso.Promocion, Actuario);

            // With an active agreement naming Actuario as its notifier, a type 1 sentence gets
            // that actuario.
            Assert.Equal(Actuario, Json(oficialia, "SentenciaturnadaActuaria", "idPromocion", caso.Promocion, "idTipoSentencia", 1)["Objeto"]);
            // For type 7 the same agreement does not count, and the answer stays 0.
            Assert.Equal(0, Json(oficialia, "SentenciaturnadaActuaria", "idPromocion", caso.Promocion, "idTipoSentencia", 7)["Objeto"]);
        }

        [Fact]
        public void UnaSentenciaDeSalaSuperiorQuedaEnDiscoYRegistrada()
        {
            string usuario = Pantalla(oficialia, "SentenciasSS", "GuardarSentenciaSS");
            Assert.Contains("<h2>Resoluciones de Sala Superior</h2>", oficialia.GetText("/Sentencias/AsignarResolucion_SentenciaSS?token=" + oficialia.Token));
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 sala superior " + marca);

            // The case number holds both "/" and "\".
            Assert.True(Correcto(oficialia, "GuardarSentenciaSS", "idUsuario", usuario, "sentencia.NumExpediente", "SS/" + marca + "\\2026",
                "sentencia.SentenciaRecurrida", "Sentencia de la Primera Sala", "archivo.base64", Convert.ToBase64String(pdf),
                "archivo.filename", "ss.pdf", "archivo.filetype", "application/pdf", "archivo.filesize", pdf.Length));

            // The saved row has to carry the saving user as its proyectista.
            string ruta = (string)Apoyo.Sql("sentencias", "SELECT \"RutaArchivo\" FROM dbo.\"SentenciaSS\" WHERE \"NumExpediente\" = @p0 AND \"Activo\" AND \"idProyectista\" = @p1",
                                            "SS/" + marca + "\\2026", int.Parse(usuario));
            // Both separators become "_" in the stored file name, so "SS/abcd1234\2026" gives
            // "SS_abcd1234_2026_SentenciaSS.pdf".
            Assert.EndsWith("SS_" + marca + "_2026_SentenciaSS.pdf", ruta);
            Assert.Equal(pdf, oficialia.Get("/" + ruta).Content.ReadAsByteArrayAsync().Result);
        }

        [Fact]
        public void UnExpedienteTurnadoSeVeEnLaVistaDeSuProyectistaSeImpugnaYLaSalaLoRecibe()
        {
            var administrador = new Cliente();
            administrador.Entrar("administrador");
            // sala is the administrator's user id, taken from the consultation screen. It is later
            // checked as the user who received the sentence.
            string sala = Pantalla(administrador, "/Oficialia/ConsultarExpediente", "AgregarPrimeraInstancia", "ImpugnarSentencia", "RecibirSentenciaSala", "ValidarSentencia");
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            // The proyectista's first-instance screen has to post to ObtenerExpedienteProy, which
            // this test then calls directly.
            Assert.Contains("action=\"/Oficialia/ObtenerExpedienteProy\"", proyectista.GetText("/Cedula/PrimeraInstancia?token=" + proyectista.Token));
            var caso = Capturar();

            // Turning the first instance to the seeded proyectista is what lets that user see the
            // case.
            Assert.True(Correcto(administrador, "AgregarPrimeraInstancia", "idExpediente", caso.Id, "Proyectista", Proyectista,
                "FechaTurno", "2026-03-02", "FechaTermino", "2026-03-30", "idusuario", sala));
            // The view is an array: [0] is the case with its actors, [1] its filings, [2] the
            // sala's magistrate.
            var vista = Elementos(Json(proyectista, "ObtenerExpedienteProy", "idUsuario", Proyectista, "NumExpediente", caso.Numero)["Objeto"]);
            Assert.Equal("Capturado " + marca, ((Dictionary<string, object>)vista[0])["Actores"]);
            Assert.Equal(caso.Promocion, ((Dictionary<string, object>)Elementos(vista[1]).Single())["idNumExpediente"]);
            Assert.Equal("Magistrada de la Primera Sala", ((Dictionary<string, object>)Elementos(vista[2]).Single())["Nombre"]);
            // Once a first instance exists, ValidarSentencia answers true.
            Assert.True((bool)Json(administrador, "ValidarSentencia", "idExpediente", caso.Id)["Objeto"]);
            // The field names are spelled as the actions read them ("fechaImpugnacon",
            // "idExpdiente").
            Assert.True(Correcto(oficialia, "ImpugnarSentencia", "idExpediente", caso.Id, "fechaImpugnacon", "2026-04-06", "revisionista", 1));
            Assert.True(Correcto(administrador, "RecibirSentenciaSala", "idExpdiente", caso.Id, "idUsuario", sala));

            // initcap turns the boolean's text "true" into "True", so one string checks the flag,
            // the date and the receiving user. The row is only found once FechaReciboSalaU is set.
            Assert.Equal("True 2026-04-06 " + sala, Apoyo.Sql("sentencias", "SELECT concat_ws(' ', initcap(\"Impugnado\"::text), \"Fecha_impugando\"::date, " +
                "\"UsuarioReciboSalaU\") FROM dbo.\"Primera_Instancia\" WHERE \"idExpediente\" = @p0 AND \"FechaReciboSalaU\" IS NOT NULL", caso.Id));
        }

        [Fact]
        public void LaSegundaInstanciaDeUnExpedienteTurnadoApareceEnLaVistaDelProyectista()
        {
            var caso = Capturar();
            Assert.True(Correcto(oficialia, "AgregarPrimeraInstancia", "idExpediente", caso.Id, "Proyectista", Proyectista,
                "FechaTurno", "2026-03-02", "FechaTermino", "2026-03-30", "idusuario", 1));
            // The id of the first-instance row just created, read as a long.
            long primera = (long)Apoyo.Sql("sentencias", "SELECT id FROM dbo.\"Primera_Instancia\" WHERE \"idExpediente\" = @p0", caso.Id);
            // The desk writes the second instance with the first instance's id, as the model links them.
            var escritorio = new Cliente();
            escritorio.Entrar("proyectista");
            // The post goes straight to the Cedula action, outside the Oficialia helpers, with
            // idNumExpediente set to the first instance's id.
            Assert.True((bool)Apoyo.Json(escritorio.Post("/Cedula/GuardarSegundaInstancia", Pares("idNumExpediente", primera, "idAreaP", 5,
                "MesaSalaSuperior", 1, "TOCA.TOCA", "TOCA-" + marca, "TOCA.idParte", 1, "idUsuario", 3)))["Correcto"]);

            var vista = Elementos(Json(escritorio, "ObtenerExpedienteProy", "idUsuario", Proyectista, "NumExpediente", caso.Numero)["Objeto"]);
            // A second instance adds a fourth element to the view.
            Assert.Equal(4, vista.Count);
            // That element's single entry links back to the first instance by its id.
            Assert.Equal(primera, Convert.ToInt64(((Dictionary<string, object>)Elementos(vista[3]).Single())["idNumExpediente"]));
        }

        [Fact]
        public void SoloElProyectistaAlQueSeTurnoVeElExpedienteYUnoSinTurnarNoSeImpugnaNiSeRecibe()
        {
            var turnado = Capturar();
            // A second case that is never turned, used for the refusals below.
            var otro = Capturar();
            Assert.True(Correcto(oficialia, "AgregarPrimeraInstancia", "idExpediente", turnado.Id, "Proyectista", Proyectista,
                "FechaTurno", "2026-03-02", "FechaTermino", "2026-03-30", "idusuario", 1));

            var director = new Cliente();
            director.Entrar("director");
            var proyectista = new Cliente();
            proyectista.Entrar("proyectista");
            // The oficialia session asks as Proyectista, so the user id does not match the
            // session.
            Assert.Equal("La sesión no es de este usuario", Json(oficialia, "ObtenerExpedienteProy", "idUsuario", Proyectista, "NumExpediente", turnado.Numero)["Mensaje"]);
            // The director asks as user 4, who was not turned this case.
            Assert.Equal("El expediente no está asignado al usuario", Json(director, "ObtenerExpedienteProy", "idUsuario", 4, "NumExpediente", turnado.Numero)["Mensaje"]);
            // The right proyectista asks for the untuned case.
            Assert.Equal("El expediente no está asignado a primera instancia", Json(proyectista, "ObtenerExpedienteProy", "idUsuario", Proyectista, "NumExpediente", otro.Numero)["Mensaje"]);
            Assert.False((bool)Json(oficialia, "ValidarSentencia", "idExpediente", otro.Id)["Objeto"]);
            // Impugning a case without a first instance fails on its id.
            Assert.Equal("El id no existe", Json(oficialia, "ImpugnarSentencia", "idExpediente", otro.Id, "fechaImpugnacon", "2026-04-06", "revisionista", 1)["Mensaje"]);
            // Receiving a case without a first instance is refused as well.
            Assert.Equal("El expediente no sentencia", Json(oficialia, "RecibirSentenciaSala", "idExpdiente", otro.Id, "idUsuario", 1)["Mensaje"]);
        }

        /// <summary>
        /// Id is the case's id, Promocion the filing that Capturar finds for it, and Numero the
        /// case number as the desk prints it.
        /// </summary>
        private struct Caso
        {
            public int Id, Promocion;
            public string Numero;
        }

        /// <summary>Back-captures a case of 2018 in the Primera Sala's first mesa, as the intake desk's
        /// capture screen does, and finds it and its filing as AsignacionCuaderno's lookups do.</summary>
        private Caso Capturar()
        {
            // The Random is seeded from a fresh GUID, so that instances made at the same moment
            // don't share a seed and draw the same six-digit number.
            int consecutivo = new Random(Guid.NewGuid().GetHashCode()).Next(100000, 999999);
            // A single actor named with marca lets the proyectista's view be matched against this
            // capture.
            Assert.True(Correcto(oficialia, "CapturaExpedienteOfi", "idUsuario", 5, "exp.Consecutivo", consecutivo, "exp.FechaRadicacion", "2018-05-02",
                "exp.idSala", 1, "exp.idMesa", 1, "exp.idTipoDemanda", 1, "exp.idActoImpugnado", 1, "lstActor[0].Nombre", "Capturado " + marca,
                "lstActor[0].IdTipoPersona", 1, "lstAutoridad[0].idAutoridad", 1));
            // The number is built from the consecutive and the radication year, e.g. 123456 gives
            // "123456/2018/1a-I".
            var caso = new Caso { Numero = consecutivo + "/2018/1a-I" };
            // The lookup returns the case's id as a string in "Mensaje", not in "Objeto".
            caso.Id = int.Parse((string)Json(oficialia, "ObtenerExpAcumulador", "NumExpediente", caso.Numero)["Mensaje"]);
            // A freshly captured case has exactly one stage, and its idAnexo is the filing used as
            // idPromocion throughout.
            caso.Promocion = (int)Lista(Json(oficialia, "ObtenerEtapas", "idExpediente", caso.Id, "idSala", 0)).Single()["idAnexo"];
            return caso;
        }

        /// <summary>Opens a screen (a Sentencias action, or a full path) with the session's token, checks
        /// that it posts to each Oficialia action given and returns the user's id that it holds.</summary>
        private static string Pantalla(Cliente cliente, string pantalla, params string[] acciones)
        {
            // A value that starts with "/" is taken as a full path. Any other value is taken as a
            // Sentencias action. The session's token goes in the query string.
            string html = cliente.GetText((pantalla.StartsWith("/") ? pantalla : "/Sentencias/" + pantalla) + "?token=" + cliente.Token);
            foreach (string accion in acciones)
                Assert.Contains("action=\"/Oficialia/" + accion + "\"", html);
            // Reads the digits of the first hidden field named idUsuario or idusuario.
            return Regex.Match(html, "name=\"id[uU]suario\" value=\"(\\d+)\"").Groups[1].Value;
        }

        /// <summary>Prints a cover and returns its file's relative path.</summary>
        private string Caratula(string accion, params object[] campos)
        {
            // The cover's relative path comes back in "Objeto". A refusal fails the test, naming
            // the action.
            var respuesta = Json(oficialia, accion, campos);
            Assert.True((bool)respuesta["Correcto"], accion);
            return (string)respuesta["Objeto"];
        }

        private static bool Correcto(Cliente cliente, string accion, params object[] campos)
        {
            // The cast throws if the reply has no boolean "Correcto".
            return (bool)Json(cliente, accion, campos)["Correcto"];
        }

        private static Dictionary<string, object> Json(Cliente cliente, string accion, params object[] campos)
        {
            // Posts to the Oficialia controller and blocks on the reply's body.
            string texto = cliente.Post("/Oficialia/" + accion, Pares(campos)).Content.ReadAsStringAsync().Result;
            // Numbers come back as int where they fit, and lists as ArrayList.
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(texto);
        }

        private static List<KeyValuePair<string, string>> Pares(params object[] campos)
        {
            var pares = new List<KeyValuePair<string, string>>();
            // The arguments alternate name and value. An odd count makes the last name's value
            // read past the end and throw.
            for (int i = 0; i < campos.Length; i += 2)
                pares.Add(new KeyValuePair<string, string>((string)campos[i], Convert.ToString(campos[i + 1])));
            return pares;
        }

        private static List<Dictionary<string, object>> Lista(Dictionary<string, object> respuesta)
        {
            // Each element of "Objeto" has to be a JSON object, or the Cast throws.
            return Elementos(respuesta["Objeto"]).Cast<Dictionary<string, object>>().ToList();
        }

        private static List<object> Elementos(object lista)
        {
            // Accepts any IEnumerable, such as the ArrayList that the serializer builds for a JSON
            // array.
            return ((IEnumerable)lista).Cast<object>().ToList();
        }
    }
}
