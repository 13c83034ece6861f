/*
 * Covers criteria and their precedents. A proyectista saves a criterion with precedents from the
 * superior court, from the first chamber, from theses and from other bodies, reads it back and
 * gets its acknowledgement PDF. A director then creates a session, which takes the criteria not
 * yet reviewed, approves one and closes the session. Formulario builds a form with one superior
 * and one first-chamber precedent, each with the same small PDF as base64; tests add theses or
 * other precedents as needed. Guardar asserts success and returns the id that Obtener and the
 * session calls use. Unico keeps every rubro, toca and file number apart across runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static Reexpediciones.Tests.Json;

namespace Reexpediciones.Tests
{
    public class CriteriosTests
    {
        /// <summary>
        /// A few bytes starting with the PDF header, enough to be stored and compared as base64
        /// when read back.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 precedente");

        private static string Unico(string prefijo)
        {
            return prefijo + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>The proyectista's criterion screen, and its idUsuario field.</summary>
        private static string Entrar(Cliente cliente)
        {
            cliente.Entrar("proyectista");
            string pantalla = cliente.GetText("/Criterios/Index?token=" + cliente.Token);
            // The user id is read from a hidden input on the screen, which is reached with the
            // token that the login set.
            return Regex.Match(pantalla, "name=\"idUsuario\" value=\"(\\d+)\"").Groups[1].Value;
        }

        /// <summary>
        /// An id of 0 creates a criterion; a saved id edits that criterion.
        /// </summary>
        private static Dictionary<string, string> Formulario(string idUsuario, int id, string rubro, string toca, string expediente)
        {
            return new Dictionary<string, string>
            {
                { "idUsuario", idUsuario }, { "criterio.id", id.ToString() }, { "criterio.Rubro", rubro },
                { "criterio.Contenido", "Contenido de " + rubro },
                { "precedente_Superior[0].TOCA", toca }, { "precedente_Superior[0].archivo.base64", Convert.ToBase64String(Pdf) },
                { "precedente_Superior[0].archivo.filename", "superior.pdf" },
                { "precedente_Primera[0].NumExpediente", expediente }, { "precedente_Primera[0].archivo.base64", Convert.ToBase64String(Pdf) },
                { "precedente_Primera[0].archivo.filename", "primera.pdf" },
            };
        }

        private static int Guardar(Cliente cliente, Dictionary<string, string> formulario)
        {
            var respuesta = O(cliente.PostJson("/Criterios/GuardarCriterio", formulario));
            Assert.True((bool)respuesta["Correcto"]);
            // Objeto holds the criterion's id, whether it was just created or edited.
            return (int)respuesta["Objeto"];
        }

        private static Dictionary<string, object> Obtener(Cliente cliente, int id)
        {
            // Objeto holds Criterio, Proyectista and the four precedent lists, which the tests
            // read by key.
            return O(O(cliente.PostJson("/Criterios/ObtenerCriterio", new Dictionary<string, string> { { "idCriterio", id.ToString() } }))["Objeto"]);
        }

        [Fact]
        public void UnCriterioConUnPrecedenteDeCadaTipoVuelveEnteroYSuAcuseLosLista()
        {
            var cliente = new Cliente();
            string idUsuario = Entrar(cliente);
            string rubro = Unico("Rubro"), toca = Unico("TOCA"), expediente = Unico("EXP"), organo = Unico("Tribunal");
            var formulario = Formulario(idUsuario, 0, rubro, toca, expediente);
            formulario.Add("tesis[0].Registro", "2020123");
            formulario.Add("tesis[0].Rubro", "Tesis de " + rubro);
            formulario.Add("precedentes_otros[0].OrganoJurisdiccional", organo);
            formulario.Add("precedentes_otros[0].EnlaceElectronico", "http://tribunal.example/sentencia");
            int id = Guardar(cliente, formulario);

            var criterio = Obtener(cliente, id);
            Assert.Equal(rubro, O(criterio["Criterio"])["Rubro"]);
            Assert.Equal("Pedro Proyectista", O(criterio["Proyectista"])["Proyectista"]);
            var superior = O(L(criterio["Precedentes_Superior"]).Single());
            Assert.Equal(toca, superior["TOCA"]);
            // Each precedent's file comes back as the same base64 that was sent.
            Assert.Equal(Convert.ToBase64String(Pdf), superior["archivo"]);
            var primera = O(L(criterio["Precedentes_Primera"]).Single());
            Assert.Equal(expediente, primera["NumExpediente"]);
            Assert.Equal(Convert.ToBase64String(Pdf), primera["archivo"]);
            // Registro is posted as text but comes back as a number.
            Assert.Equal(2020123, O(L(criterio["Precedentes_Tesis"]).Single())["Registro"]);
            Assert.Equal(organo, O(L(criterio["Precedentes_Otros"]).Single())["OrganoJurisdiccional"]);

            var acuse = O(cliente.PostJson("/Criterios/GenerarAcuse", new Dictionary<string, string> { { "idCriterio", id.ToString() } }));
            Assert.True((bool)acuse["Correcto"]);
            // Objeto is a path from the site root, so a slash is put before it.
            string texto = Apoyo.TextoPdf(cliente.Get("/" + acuse["Objeto"]).Content.ReadAsByteArrayAsync().Result);
            foreach (string dato in new[] { rubro, toca, expediente, "2020123", organo })
                Assert.Contains(dato, texto);

            // Without the proyectista's login nothing is saved in his name, and no file is read by its path.
            Assert.False((bool)O(new Cliente().PostJson("/Criterios/GuardarCriterio", Formulario(idUsuario, 0, Unico("Rubro"), toca, expediente)))["Correcto"]);
            Assert.Equal(System.Net.HttpStatusCode.NotFound, cliente.Get("/Criterios/ConvertirBase64?ruta=" + Uri.EscapeDataString(Path.Combine(Apoyo.Raiz, "src", "Acuerdos", "ACUERDO900.pdf"))).StatusCode);
        }

        [Fact]
        public void AlEditarUnCriterioElPrecedenteQueNoSeEnviaSeQuitaYElQueSeEnviaQueda()
        {
            var cliente = new Cliente();
            string idUsuario = Entrar(cliente);
            string toca = Unico("TOCA"), nuevo = Unico("EXP");
            int id = Guardar(cliente, Formulario(idUsuario, 0, Unico("Rubro"), toca, Unico("EXP")));
            var superior = O(L(Obtener(cliente, id)["Precedentes_Superior"]).Single());

            string rubro = Unico("Rubro editado");
            var edicion = Formulario(idUsuario, id, rubro, toca, nuevo);
            // The superior precedent is sent without a file and with its existing id and criterion
            // id. The first-chamber precedent is sent with a new number and no id.
            edicion.Remove("precedente_Superior[0].archivo.base64");
            edicion.Remove("precedente_Superior[0].archivo.filename");
            edicion.Add("precedente_Superior[0].id", superior["id"].ToString());
            edicion.Add("precedente_Superior[0].idCriterio", id.ToString());
            // Editing returns the same id rather than creating a new criterion.
            Assert.Equal(id, Guardar(cliente, edicion));

            var criterio = Obtener(cliente, id);
            Assert.Equal(rubro, O(criterio["Criterio"])["Rubro"]);
            // The superior precedent keeps its id. The first-chamber list now holds only the new
            // number, so the precedent that was not sent again is gone.
            Assert.Equal(superior["id"], O(L(criterio["Precedentes_Superior"]).Single())["id"]);
            Assert.Equal(nuevo, O(L(criterio["Precedentes_Primera"]).Single())["NumExpediente"]);
        }

        [Fact]
        public void UnCriterioApareceBajoLaSalaDeSuProyectista()
        {
            var cliente = new Cliente();
            string idUsuario = Entrar(cliente);
            string rubro = Unico("Rubro");
            Guardar(cliente, Formulario(idUsuario, 0, rubro, Unico("TOCA"), Unico("EXP")));
            // The list screen carries idsala 1 for this proyectista.
            Assert.Contains("name=\"idsala\" value=\"1\"", cliente.GetText("/Criterios/ListaCriterios?token=" + cliente.Token));

            // ObtenerCriterios returns a list of lists, which SelectMany flattens into criteria
            // before each Rubro is read.
            Func<string, IEnumerable<object>> rubros = sala => L(O(cliente.PostJson("/Criterios/ObtenerCriterios",
                new Dictionary<string, string> { { "idsala", sala } }))["Objeto"]).SelectMany(L).Select(c => O(c)["Rubro"]);
            Assert.Contains(rubro, rubros("1"));
            Assert.DoesNotContain(rubro, rubros("2"));
        }

        /// <summary>The director's approval screen; returns the address its session form posts to.</summary>
        private static string PantallaDeAprobacion(Cliente director)
        {
            director.Entrar("director");
            string pantalla = director.GetText("/Criterios/AprobarCriterios?token=" + director.Token);
            // The session form's action is read from the page by matching GuardarSesi, so the test
            // posts wherever the screen posts.
            return Regex.Match(pantalla, "action=\"([^\"]*GuardarSesi[^\"]*)\"").Groups[1].Value;
        }

        private static Dictionary<string, object> NuevaSesion(Cliente director, string accion)
        {
            string nombre = Unico("Sesión");
            // idUsuario is sent as 4. The session name is unique, so the session can be found
            // again among all of them.
            var guardada = O(director.PostJson(accion, new Dictionary<string, string>
            {
                { "idUsuario", "4" }, { "sesion.Sesion", nombre }, { "sesion.TipoSesion", "1" }, { "sesion.FechaSesion", "2026-12-14" },
            }));
            Assert.True((bool)guardada["Correcto"]);
            // ObtenerSesiones returns every session, and Single on the unique name picks the one
            // just saved.
            return L(O(director.PostJson("/Criterios/ObtenerSesiones", new Dictionary<string, string>()))["Objeto"])
                .Select(O).Single(s => (string)s["Sesion"] == nombre);
        }

        private static List<Dictionary<string, object>> CriteriosDeLaSesion(Cliente director, object idSesion)
        {
            // Lists the criteria a session took, each as a dictionary with id, Revisado, Aprobado
            // and Sala.
            return L(O(director.PostJson("/Criterios/ObtenerCriteriosAprobacion",
                new Dictionary<string, string> { { "idSesion", idSesion.ToString() } }))["Objeto"]).Select(O).ToList();
        }

        [Fact]
        public void UnaSesionTomaLosCriteriosSinRevisarApruebaUnoYSeCierra()
        {
            var proyectista = new Cliente();
            int id = Guardar(proyectista, Formulario(Entrar(proyectista), 0, Unico("Rubro"), Unico("TOCA"), Unico("EXP")));
            var director = new Cliente();
            var sesion = NuevaSesion(director, PantallaDeAprobacion(director));

            // Creating the session marked the saved criterion as Revisado but not Aprobado, under
            // its chamber's name.
            var tomado = CriteriosDeLaSesion(director, sesion["id"]).Single(c => (int)c["id"] == id);
            Assert.True((bool)tomado["Revisado"]);
            Assert.False((bool)tomado["Aprobado"]);
            Assert.Equal("Primera Sala", tomado["Sala"]);
            // The proyectista, without the approval screen's permission, neither approves nor closes.
            Assert.False((bool)O(proyectista.PostJson("/Criterios/AprobarCriterio", new Dictionary<string, string> { { "idCriterio", id.ToString() } }))["Correcto"]);
            Assert.False((bool)O(proyectista.PostJson("/Criterios/CerrarSesion", new Dictionary<string, string> { { "idsesion", sesion["id"].ToString() } }))["Correcto"]);

            // Only the director's approval makes the criterion show as Aprobado within the
            // session.
            Assert.True((bool)O(director.PostJson("/Criterios/AprobarCriterio", new Dictionary<string, string> { { "idCriterio", id.ToString() } }))["Correcto"]);
            Assert.True((bool)CriteriosDeLaSesion(director, sesion["id"]).Single(c => (int)c["id"] == id)["Aprobado"]);
            Assert.True((bool)O(director.PostJson("/Criterios/CerrarSesion", new Dictionary<string, string> { { "idsesion", sesion["id"].ToString() } }))["Correcto"]);
            // The closed session is found by comparing ids with Equals, since both are boxed
            // objects; Revisada then reads true.
            var cerrada = L(O(director.PostJson("/Criterios/ObtenerSesiones", new Dictionary<string, string>()))["Objeto"])
                .Select(O).Single(s => s["id"].Equals(sesion["id"]));
            Assert.True((bool)cerrada["Revisada"]);
        }

        [Fact]
        public void UnaSesionNuevaNoVuelveATomarLosCriteriosYaRevisados()
        {
            var proyectista = new Cliente();
            string idUsuario = Entrar(proyectista);
            var director = new Cliente();
            string accion = PantallaDeAprobacion(director);
            // The first criterion is saved before a session is created, so that session takes it.
            // The second is saved after, so only the next session can take it.
            int revisado = Guardar(proyectista, Formulario(idUsuario, 0, Unico("Rubro"), Unico("TOCA"), Unico("EXP")));
            NuevaSesion(director, accion);
            int pendiente = Guardar(proyectista, Formulario(idUsuario, 0, Unico("Rubro"), Unico("TOCA"), Unico("EXP")));

            // The second session takes the pending criterion and leaves out the one the first
            // session already reviewed.
            var tomados = CriteriosDeLaSesion(director, NuevaSesion(director, accion)["id"]).Select(c => (int)c["id"]).ToList();
            Assert.Contains(pendiente, tomados);
            Assert.DoesNotContain(revisado, tomados);
        }
    }
}
