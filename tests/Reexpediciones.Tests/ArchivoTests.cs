/*
 * Drives the case-file appointment screen over HTTP as a logged-in administrator. Requests are
 * seeded straight into the citizens' database, and the tests then check the JSON replies, the
 * acknowledgement PDFs and the messages the mail sink receives. Pantalla logs in and reads the
 * user id that the listing calls need. Dia gives each test a day of its own, so the slot counts a
 * test checks are not shared with other tests. Solicitud inserts a request row and returns its id
 * for Asignar to schedule. Each test builds its own Cliente, so one test's cookies and token never
 * reach another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>Staff handling the requests for an appointment to consult a case file
    /// (Archivo/CitasExpediente).</summary>
    public class ArchivoTests
    {
        /// <summary>Opens the screen as the administrator (Primera Sala) and returns the user id it carries.</summary>
        private static string Pantalla(Cliente cliente)
        {
            // Logging in fills cliente.Token, which the screen's address needs; the check on the
            // form's action fails early if the login did not reach the screen.
            cliente.Entrar("administrador");
            string html = cliente.GetText("/Archivo/CitasExpediente?token=" + cliente.Token);
            Assert.Contains("action=\"/Archivo/AsignarFecha\"", html);
            // The id is read from a hidden input; if the pattern finds nothing, Groups[1].Value is
            // an empty string rather than null.
            return Regex.Match(html, "name=\"idUsuario\" value=\"(\\d+)\"").Groups[1].Value;
        }

        /// <summary>A day of its own for each test, so that the slots it fills are its alone.</summary>
        private static DateTime Dia()
        {
            // A Random seeded from a new Guid's hash picks one of 5000 days after a fixed start.
            // For example, Next returning 40 gives the start plus 40 days.
            return new DateTime(2031, 1, 1).AddDays(new Random(Guid.NewGuid().GetHashCode()).Next(5000));
        }

        /// <summary>A request as the citizens' site leaves it: no date, slot or location.</summary>
        private static int Solicitud(string nombre, string correo, int sala = 1)
        {
            // The row goes in with a fixed case number and the given sala, and with no date, slot
            // or location. RETURNING yields the new id, and the object that ExecuteScalar returns
            // is cast to int.
            return (int)Apoyo.Sql("citasenlinea", "INSERT INTO dbo.\"CitasExpediente\" (\"Nombre\", \"Correo\", \"NumExpediente\", \"idSala\", \"FechaAlta\") " +
                "VALUES (@p0, @p1, '77/2026/1ª-I', @p2, now()) RETURNING \"id\"", nombre, correo, sala);
        }

        /// <summary>
        /// The fields are typed as object so that values read from dynamic JSON replies and plain
        /// test values both fit. Each is sent through ToString, and the day as yyyy-MM-dd.
        /// </summary>
        private static dynamic Asignar(Cliente cliente, object id, object nombre, object correo, DateTime dia, object idHorario)
        {
            return Apoyo.Json(cliente.Post("/Archivo/AsignarFecha", new Dictionary<string, string> {
                { "id", id.ToString() }, { "Nombre", nombre.ToString() }, { "Correo", correo.ToString() },
                { "Fecha", dia.ToString("yyyy-MM-dd") }, { "idHorario", idHorario.ToString() } }));
        }

        /// <summary>
        /// Returns the whole reply; its Objeto lists the day's slots, each with the ocupado, Hora,
        /// Horario and Persona fields the tests read.
        /// </summary>
        private static dynamic Horario(Cliente cliente, DateTime dia)
        {
            return Apoyo.Json(cliente.Post("/Archivo/ObtenerHorario", new Dictionary<string, string> { { "fecha", dia.ToString("yyyy-MM-dd") } }));
        }

        /// <summary>
        /// idTipo is sent as 0, and the reply's Objeto array is cast to dynamic items so tests can
        /// filter on their fields.
        /// </summary>
        private static IEnumerable<dynamic> Solicitudes(Cliente cliente, string idUsuario)
        {
            return ((object[])Apoyo.Json(cliente.Post("/Archivo/ObtenerCitasExpedientes", new Dictionary<string, string> { { "idUsuario", idUsuario }, { "idTipo", "0" } }))["Objeto"]).Cast<dynamic>();
        }

        [Fact]
        public void LaSolicitudSembradaRecibeFechaEnUnHorarioLibreConSuAcuseYSuCorreo()
        {
            var cliente = new Cliente();
            string idUsuario = Pantalla(cliente);
            // The seeded request is found by its name in this user's list; First throws if it is
            // absent.
            dynamic cita = Solicitudes(cliente, idUsuario).First(c => c["Nombre"] == "Carla Ciudadana Ejemplo");
            DateTime dia = Dia();
            // Takes the first slot not marked ocupado. Its Hora is the slot id sent on assignment,
            // and its Horario is the time shown in the mail.
            dynamic libre = ((object[])Horario(cliente, dia)["Objeto"]).Cast<dynamic>().First(h => !h["ocupado"]);

            dynamic respuesta = Asignar(cliente, cita["id"], cita["Nombre"], cita["Correo"], dia, libre["Hora"]);

            Assert.True(respuesta["Correcto"]);
            // Objeto is the acknowledgement's path with leading ~ characters, which are trimmed so
            // the file can be fetched from the site root.
            string acuse = ((string)respuesta["Objeto"]).TrimStart('~');
            // The name is looked for between parentheses because that is how a PDF content stream
            // writes a text string.
            Assert.Contains("(Carla Ciudadana Ejemplo)", Apoyo.TextoPdf(cliente.Get(acuse).Content.ReadAsByteArrayAsync().Result));
            // The message is matched on both the recipient header and the formatted day, because
            // the same seeded request may have been mailed before for another day.
            string correo = Apoyo.Correo(m => m.Contains("X-RcptTo: carla.ciudadana@correo.example") && m.Contains("Fecha: <b>" + dia.ToString("dd/MM/yyyy")));
            Assert.NotNull(correo);
            Assert.Contains("Hora: <b>" + libre["Horario"], correo);
            Assert.Contains("_CitaExpediente.pdf", correo);
            dynamic delDia = Apoyo.Json(cliente.Post("/Archivo/BuscarCitasFecha", new Dictionary<string, string> { { "idUsuario", idUsuario }, { "Fecha", dia.ToString("yyyy-MM-dd") } }));
            // The day belongs to this test, so exactly one appointment should be found on it, and
            // it must be the one just assigned.
            Assert.Equal(cita["id"], ((dynamic)Assert.Single((object[])delDia["Objeto"]))["id"]);
        }

        [Fact]
        public void UnHorarioConTresCitasQuedaOcupadoYCadaCitaTieneSuAcuse()
        {
            var cliente = new Cliente();
            Pantalla(cliente);
            DateTime dia = Dia();
            var acuses = new Dictionary<string, string>();
            for (int i = 1; i <= 3; i++)
            {
                // Before each of the three assignments the first slot must still read as free.
                // After the third it turns ocupado, so one slot holds three appointments.
                Assert.False(Horario(cliente, dia)["Objeto"][0]["ocupado"]);
                // The random part keeps each request's name and address apart from those of other
                // runs; every request is assigned to slot 1.
                string unico = Guid.NewGuid().ToString("N").Substring(0, 8), nombre = "Persona " + unico;
                dynamic respuesta = Asignar(cliente, Solicitud(nombre, unico + "@persona.example"), nombre, unico + "@persona.example", dia, 1);
                Assert.True(respuesta["Correcto"]);
                acuses[nombre] = ((string)respuesta["Objeto"]).TrimStart('~');
            }
            // The acknowledgements are checked only after all three were made, so a later
            // assignment that overwrote an earlier file would show here.
            foreach (var acuse in acuses)
                Assert.Contains("(" + acuse.Key + ")", Apoyo.TextoPdf(cliente.Get(acuse.Value).Content.ReadAsByteArrayAsync().Result));

            dynamic horario = Horario(cliente, dia);

            Assert.True(horario["Correcto"]);
            Assert.True(horario["Objeto"][0]["ocupado"]);
            // Persona, the count of appointments in the slot, comes back as the string "3"; slot
            // index 1 must stay free.
            Assert.Equal("3", horario["Objeto"][0]["Persona"]);
            Assert.False(horario["Objeto"][1]["ocupado"]);
        }

        [Fact]
        public void UnaSolicitudPuedeRecibirOtraVezLaMismaFechaYHora()
        {
            var cliente = new Cliente();
            Pantalla(cliente);
            DateTime dia = Dia();
            string correo = Guid.NewGuid().ToString("N") + "@persona.example";
            int id = Solicitud("Persona que reagenda", correo);

            // The same request is given the same day and slot twice; the second call changes the
            // name and posts a different address.
            Assert.True(Asignar(cliente, id, "Persona que reagenda", correo, dia, 2)["Correcto"]);
            Assert.True(Asignar(cliente, id, "Persona que reagenda & Hijos", "otra" + correo, dia, 2)["Correcto"]);
            // The message is found by the new name, escaped as &amp;, yet under the address stored
            // with the request rather than the one posted the second time.
            Assert.NotNull(Apoyo.Correo(m => m.Contains("X-RcptTo: " + correo) && m.Contains("Estimado(a): Persona que reagenda &amp; Hijos</h2>")));
        }

        [Fact]
        public void UnaSolicitudNegadaRecibeSuCorreo()
        {
            var cliente = new Cliente();
            Pantalla(cliente);
            string unico = Guid.NewGuid().ToString("N").Substring(0, 8), correo = unico + "@persona.example";
            int id = Solicitud("Persona " + unico + " & Hijos", correo);

            // The posted address differs from the stored one, and the name holds an & that the
            // mail must escape.
            dynamic respuesta = Apoyo.Json(cliente.Post("/Archivo/NegarCita", new Dictionary<string, string> { { "id", id.ToString() }, { "Correo", "otra" + correo } }));

            Assert.True(respuesta["Correcto"]);
            // The denial is looked for under the stored address, so it is not the posted address
            // that receives it.
            string mensaje = Apoyo.Correo(m => m.Contains("X-RcptTo: " + correo));
            Assert.Contains("Estimado(a): Persona " + unico + " &amp; Hijos</h2>", mensaje);
            Assert.Contains("no se encuentra en la secretaría", mensaje);
        }

        [Fact]
        public void CadaSalaVeSoloLasSolicitudesDeSusExpedientes()
        {
            var cliente = new Cliente();
            string idUsuario = Pantalla(cliente);
            // One request goes to sala 1, the administrator's, and one to sala 2.
            int propia = Solicitud("Persona de la primera sala", "primera@persona.example", 1);
            int ajena = Solicitud("Persona de la segunda sala", "segunda@persona.example", 2);

            // The administrator's list must hold the first and leave out the second.
            var ids = Solicitudes(cliente, idUsuario).Select(c => (int)c["id"]).ToList();

            Assert.Contains(propia, ids);
            Assert.DoesNotContain(ajena, ids);
            var ajeno = new Cliente();
            // A second client logged in as mesa asks for the administrator's user id and must be
            // refused with Correcto false.
            ajeno.Entrar("mesa");
            Assert.False(Apoyo.Json(ajeno.Post("/Archivo/ObtenerCitasExpedientes", new Dictionary<string, string> { { "idUsuario", idUsuario } }))["Correcto"]);
        }

        [Fact]
        public void LaUbicacionDelExpedienteCambiaYLaListaLaMuestra()
        {
            var cliente = new Cliente();
            string idUsuario = Pantalla(cliente);
            int id = Solicitud("Persona con expediente en archivo", "archivo@persona.example");
            // The locations list is fetched with an empty form, and the entry whose Lugar is
            // Archivo gives the id to set.
            dynamic archivo = ((object[])Apoyo.Json(cliente.Post("/Archivo/ObtenerUbicacion", new Dictionary<string, string>()))["Objeto"]).Cast<dynamic>().First(u => u["Lugar"] == "Archivo");

            dynamic respuesta = Apoyo.Json(cliente.Post("/Archivo/ActualizarUbicacion", new Dictionary<string, string> { { "idCita", id.ToString() }, { "idUbibcacion", archivo["id"].ToString() } }));

            Assert.True(respuesta["Correcto"]);
            // The request list shows the location by its Lugar text, not by its id.
            Assert.Equal("Archivo", Solicitudes(cliente, idUsuario).First(c => c["id"] == id)["Ubicacion"]);
        }
    }
}
