/*
 * Drives the Oficialia controller over HTTP as the oficialia user, registering lawsuits through
 * the AsignarExpediente form and reading them back from the day's list to check numbering, sala
 * rotation, mesa assignment, the acuse and carátula PDFs, the administration and dependency
 * catalog, and actor addresses. Each test instance logs in once in its constructor and takes the
 * user id from the Index page, and most requests go through that same Cliente. Registrar posts the
 * form, asserts success and finds the new row again by the actor's name plus a per-instance random
 * marca. Json turns alternating name and value arguments into a form post and casts the reply to a
 * dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>The sala rotation and the yearly numbering are shared by every new lawsuit, so these
    /// tests run alone, after the others: no other test registers a lawsuit in between.</summary>
    [CollectionDefinition("Rotación de salas", DisableParallelization = true)]
    public class RotacionDeSalas
    {
    }

    [Collection("Rotación de salas")]
    public partial class OficialiaTests
    {
        /// <summary>
        /// The rotation test leaves this sala out of the even rounds, so it has to match the
        /// server's setting.
        /// </summary>
        private const int SalaPresidencia = 1; // Web.config's appSetting SalaPresidencia

        private readonly Cliente cliente = new Cliente();
        private readonly string pantalla, idUsuario;
        /// <summary>
        /// Six hex characters of a fresh GUID go into every actor name and description, so Buscar
        /// and the Single lookups match only this instance's rows even when the database holds
        /// earlier runs.
        /// </summary>
        private readonly string marca = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Used as the ObtenerExpedientes date filter and, with "T10:30" appended, as the filing
        /// date.
        /// </summary>
        private readonly string hoy = DateTime.Today.ToString("yyyy-MM-dd");

        public OficialiaTests()
        {
            // Log in first: the Index request below carries the token that the login leaves on the
            // client.
            cliente.Entrar("oficialia");
            pantalla = cliente.GetText("/Oficialia/Index?token=" + cliente.Token);
            // The user id comes from the Index form's hidden idUsuario field and is posted back
            // with later forms.
            idUsuario = Regex.Match(pantalla, "name=\"idUsuario\" value=\"(\\d+)\"").Groups[1].Value;
        }

        [Fact]
        public void DosDemandasTomanNumerosSeguidosEnSalasDistintasConSuAcuseYSuCaratula()
        {
            Assert.Contains("action=\"/Oficialia/AsignarExpediente\"", pantalla);

            var primera = Registrar(hoy, "A" + marca);
            var segunda = Registrar(hoy, "B" + marca);

            // The second number follows the first directly, which holds only because the
            // collection keeps other lawsuits from being registered in between.
            Assert.Equal(Entero(primera["Consecutivo"]) + 1, Entero(segunda["Consecutivo"]));
            Assert.NotEqual(primera["idSala"], segunda["idSala"]);
            // Each acuse must show its own expediente number, the person actor with the surname
            // Registrar gives, the company actor, the authority text and both annex observations.
            foreach (var (expediente, actor) in new[] { (primera, "A" + marca), (segunda, "B" + marca) })
            {
                string acuse = TextoPdf((string)expediente["acuse"], out bool conImagen);
                foreach (string texto in new[] { (string)expediente["numExpediente"], actor + " Lopez", "Empresa " + actor,
                                                 "Director de Recaudaci\u00f3n", "poder notarial", "identificacion" })
                    Assert.Contains(texto, acuse);
                Assert.True(conImagen, "el acuse lleva el código QR");
            }

            // The carátula is built from the first lawsuit's id and number, and its PDF must name
            // that lawsuit's company actor.
            var caratula = Json("/Oficialia/GenerarCaratula", "idNumExpediente", primera["id"], "NumExpediente", primera["numExpediente"]);
            Assert.True((bool)caratula["Correcto"]);
            Assert.Contains("Empresa A" + marca, TextoPdf((string)caratula["Objeto"], out _));
        }

        [Fact]
        public void LaMesaDeLaSalaSeAsignaUnaVezYLaSegundaSeRechaza()
        {
            var expediente = Registrar(hoy, "M" + marca);
            // A second client with its own session logs in as the mesa user.
            var mesa = new Cliente();
            Assert.Contains("action=\"/Oficialia/AsignarMesaSala\"", mesa.Entrar("mesa"));

            var asignada = Json(mesa, "/Oficialia/AsignarMesaSala", "idExpediente", expediente["id"], "numMesa", 2);
            // A repeat assignment to the same expediente with another mesa must be refused.
            var otra = Json(mesa, "/Oficialia/AsignarMesaSala", "idExpediente", expediente["id"], "numMesa", 3);

            Assert.True((bool)asignada["Correcto"]);
            Assert.False((bool)otra["Correcto"]);
            Assert.Equal("El expediente ya tiene Mesa asignada", otra["Mensaje"]);
            var despues = Buscar(hoy, "M" + marca);
            // Mesa 2 appends "-II" to the expediente number, and the list's mesa column shows
            // "II".
            Assert.Equal(expediente["numExpediente"] + "-II", despues["numExpediente"]);
            Assert.Equal("II", despues["mesa"]);
        }

        [Fact]
        public void LasSalasRotanEnOrdenYLaDePresidenciaQuedaFueraDeLasVueltasPares()
        {
            // An odd round gives salas 1 to 4 in turn, an even one the same without the presidency's:
            // eight lawsuits in a row, from whatever point the rotation is at, follow that cycle.
            var vuelta = new[] { 1, 2, 3, 4 };
            // With presidency sala 1, ciclo is 1,2,3,4,2,3,4, seven long, so eight registrations
            // wrap once; starting at index 5 the expected run is 3,4,1,2,3,4,2,3.
            var ciclo = vuelta.Concat(vuelta.Where(s => s != SalaPresidencia)).ToList();
            var salas = Enumerable.Range(0, 8).Select(i => Entero(Registrar(hoy, "R" + i + marca)["idSala"])).ToList();

            // Every start offset in ciclo is tried, and any one that reproduces the observed salas
            // passes, since the rotation's position before the test is unknown.
            Assert.True(Enumerable.Range(0, ciclo.Count).Any(inicio => salas.Select((s, i) => ciclo[(inicio + i) % ciclo.Count]).SequenceEqual(salas)),
                        "salas asignadas: " + string.Join(", ", salas));
        }

        [Fact]
        public void ElNumeroSeCuentaPorAnioYLlevaElPrefijoDelActo()
        {
            // Five years ahead keeps these two filings in a year other than today's.
            string otroAnio = (DateTime.Today.Year + 5) + "-03-02";
            var primera = Registrar(otroAnio, "N" + marca, acto: 3);
            // A filing for the current year between the two must not advance the other year's
            // count.
            Registrar(hoy, "H" + marca);
            var segunda = Registrar(otroAnio, "S" + marca, acto: 3);

            Assert.Equal(Entero(primera["Consecutivo"]) + 1, Entero(segunda["Consecutivo"]));
            // Acto 3 gives the "NF/" prefix, then the count, the year, the sala and a trailing
            // "a": count 7 in sala 2 reads NF/7/year/2a.
            Assert.Equal("NF/" + segunda["Consecutivo"] + "/" + (DateTime.Today.Year + 5) + "/" + segunda["idSala"] + "a",
                         segunda["numExpediente"]);
        }

        [Fact]
        public void UnaDependenciaNuevaApareceEnLaConsultaDeSuAdministracion()
        {
            Assert.Contains("action=\"/Oficialia/GuardarDepedencia\"", pantalla);

            // The new administration is found afterwards by its description among those that
            // ObtenerAdministracionPublica returns for id 0.
            Assert.True((bool)Json("/Oficialia/GuardarAdministracionPublica", "Descripcion", "Adm " + marca, "idUsuario", idUsuario)["Correcto"]);
            var administracion = Lista(Json("/Oficialia/ObtenerAdministracionPublica", "id", 0)).Single(a => (string)a["Descripcion"] == "Adm " + marca);
            Assert.True((bool)Json("/Oficialia/GuardarDepedencia", "Descripcion", "Dep " + marca, "idAdministracion", administracion["Id"], "idUsuario", idUsuario)["Correcto"]);

            // The administration was just created, so it must have exactly one dependency, the one
            // saved above.
            var dependencias = Lista(Json("/Oficialia/ObtenerDependencia", "idAdministracion", administracion["Id"], "id", 0));
            // Searching by the marca substring must return that same dependency by Id.
            var encontradas = Lista(Json("/Oficialia/BuscarDependencia", "idAdministracion", administracion["Id"], "str", marca));

            Assert.Equal("Dep " + marca, (string)dependencias.Single()["Descripcion"]);
            Assert.Equal(dependencias.Single()["Id"], encontradas.Single()["Id"]);
        }

        [Fact]
        public void ElDomicilioDeUnActorVuelveConElActor()
        {
            var expediente = Registrar(hoy, "D" + marca);
            var actor = Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", expediente["id"])).First(a => (string)a["Nombre"] == "D" + marca);

            // Domicilio and Correo are saved against the actor's Id and must come back in
            // DomicilioActual and CorreoActual on the next read.
            var guardado = Json("/Oficialia/AgregarDomicilioActor", "idActor", actor["Id"], "Domicilio", "Calle " + marca, "Correo", marca + "@correo.mx", "idUsuario", idUsuario);
            var releido = Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", expediente["id"])).Single(a => Equals(a["Id"], actor["Id"]));

            Assert.True((bool)guardado["Correcto"]);
            Assert.Equal("Calle " + marca, releido["DomicilioActual"]);
            Assert.Equal(marca + "@correo.mx", releido["CorreoActual"]);
            // An address in this user's name is refused without his login.
            Assert.False((bool)Json(new Cliente(), "/Oficialia/AgregarDomicilioAutoridad", "idAutoridad", 1, "Domicilio", "Calle " + marca, "Correo", "", "idUsuario", idUsuario)["Correcto"]);
        }

        /// <summary>Registers a lawsuit from the Index form's fields (two actors, one authority, two
        /// annexes) and returns its row of the day's list, with the acuse's path under "acuse".</summary>
        private Dictionary<string, object> Registrar(string fecha, string actor, int acto = 1)
        {
            // Field names follow the Index form: dotted names for the promotion and expediente,
            // indexed names for each actor, authority and annex.
            var respuesta = Json("/Oficialia/AsignarExpediente", "idUsuario", idUsuario, "Fecha", fecha + "T10:30",
                "promocion.idEtapaProcesal", 1, "promocion.idParte", 1, "promocion.PersonaEntrego", "Oficialia",
                "exp.idTipoDemanda", 1, "exp.idActoImpugnado", acto, "exp.idProcedencia", 1, "exp.DocumentosOriginal", 1,
                "lstActor[0].IdTipoPersona", 1, "lstActor[0].Nombre", actor, "lstActor[0].ApellidoPaterno", "Lopez",
                "lstActor[1].IdTipoPersona", 2, "lstActor[1].RazonSocial", "Empresa " + actor,
                "lstAutoridad[0].idAutoridad", 1,
                "lstAnexos[0].idTipoAnexo", 1, "lstAnexos[0].Cantidad", 1, "lstAnexos[0].Observaciones", "poder notarial",
                "lstAnexos[1].idTipoAnexo", 2, "lstAnexos[1].Cantidad", 2, "lstAnexos[1].Observaciones", "identificacion");
            // The server's Mensaje goes into the failure text, so a refused registration shows its
            // reason.
            Assert.True((bool)respuesta["Correcto"], "AsignarExpediente: " + respuesta["Mensaje"]);
            // The row is found by the person actor's name and surname; Single throws when no row
            // or more than one matches.
            var expediente = Buscar(fecha, actor);
            // AsignarExpediente's Objeto is the acuse's relative path, kept under an extra key for
            // TextoPdf.
            expediente["acuse"] = respuesta["Objeto"];
            return expediente;
        }

        private Dictionary<string, object> Buscar(string fecha, string actor)
        {
            // A row with no Actores is treated as empty text, so it never matches.
            return Lista(Json("/Oficialia/ObtenerExpedientes", "Fecha", fecha)).Single(e => ((string)e["Actores"] ?? "").Contains(actor + " Lopez"));
        }

        private Dictionary<string, object> Json(string ruta, params object[] campos)
        {
            return Json(cliente, ruta, campos);
        }

        private static Dictionary<string, object> Json(Cliente quien, string ruta, params object[] campos)
        {
            var formulario = new List<KeyValuePair<string, string>>();
            // Arguments must alternate name, value; an odd count makes campos[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < campos.Length; i += 2)
                formulario.Add(new KeyValuePair<string, string>((string)campos[i], Convert.ToString(campos[i + 1])));
            return (Dictionary<string, object>)quien.PostJson(ruta, formulario);
        }

        private static List<Dictionary<string, object>> Lista(Dictionary<string, object> respuesta)
        {
            // Objeto must be a JSON array of objects; each element is cast to a dictionary.
            return ((IEnumerable)respuesta["Objeto"]).Cast<Dictionary<string, object>>().ToList();
        }

        private static int Entero(object valor)
        {
            // Accepts a JSON number or a numeric string alike.
            return Convert.ToInt32(valor);
        }

        /// <summary>The text of the PDF the program wrote at that relative path (its streams
        /// inflated, read as Latin-1), and whether it holds an image.</summary>
        private string TextoPdf(string ruta, out bool conImagen)
        {
            // The path is relative, so a leading slash makes it a site path fetched with the
            // logged-in client.
            byte[] pdf = cliente.Get("/" + ruta).Content.ReadAsByteArrayAsync().Result;
            // Code page 28591 is Latin-1, one char per byte, so the raw bytes can be searched for
            // the image marker even when other streams are compressed.
            conImagen = Encoding.GetEncoding(28591).GetString(pdf).Contains("/Subtype/Image");
            return Apoyo.TextoPdf(pdf);
        }
    }
}
