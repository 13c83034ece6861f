/*
 * Drives the Abogados screens over HTTP as the seeded administrador. Forms go through Post as
 * name/value pairs, JSON replies are read as dynamic, and the database is checked directly with
 * Apoyo.Sql on the sentencias connection. The constructor logs in first and reads the idusuario
 * field printed on AgregarAbogado, and every save posts that id as the acting user. A lawyer needs
 * a licence registered first through CedulaTests; its search id, prefixed with VELVARA-, is the
 * registration number. Each save answers with a credentials PDF, which Contrasena fetches and
 * reads. Names, users and office numbers carry marca, so searches by it find only the current
 * test's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>Lawyers, government delegates and online plaintiffs (Abogados/*): each registered with an
    /// external user and a credentials PDF, and given access to case files (the seeded cases 900 and
    /// 9101). The seeded administrador holds p54, p55 and p65.</summary>
    public class AbogadosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own logged-in session.
        /// </summary>
        private readonly Cliente cliente = new Cliente();
        /// <summary>
        /// The first eight hex digits of a new Guid. It is appended to every name created here, and
        /// BuscarDelegado and BuscarActorJL search by it, which is why Assert.Single holds there.
        /// </summary>
        private readonly string marca = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The value is empty if the pattern is not on the page, because a failed match gives an
        /// empty Groups[1].Value.
        /// </summary>
        private readonly string idUsuario;

        public AbogadosTests()
        {
            cliente.Entrar("administrador");
            idUsuario = Regex.Match(Pantalla("AgregarAbogado"), "name=\"idusuario\" value=\"(\\d+)\"").Groups[1].Value;
        }

        [Fact]
        public void UnAbogadoSeRegistraDesdeSuCedulaYSuAcuseMuestraElUsuarioYLaContrasenaConQueEntra()
        {
            Assert.Contains("action=\"/Abogados/GuardarAbogado\"", Pantalla("AgregarAbogado"));
            string cedula = Cedula(out string registro), usuario = "abo" + marca;
            // Before the save, the registration number already finds the licence holder's name but
            // no user.
            dynamic hallada = Post("/Abogados/BuscarRegistroCedula", "numRegistro", registro)["Objeto"];
            Assert.Equal("Abogado" + marca, hallada["Nombre"]);
            Assert.Null(hallada["Usuario"]);

            dynamic respuesta = GuardarAbogado(cedula, registro, usuario);

            Assert.True(respuesta["Correcto"]);
            // AreaYRol gives idArea and idRol joined by a slash.
            Assert.Equal("9/16", AreaYRol(usuario));
            string contrasena = Contrasena(respuesta, usuario, "Abogado" + marca + " Perez Lopez");
            // With area 9 the printed password is refused at login, so the test moves the user to
            // area 1 in the database before logging in for real.
            Assert.Contains("Nombre de usuario o contraseña incorrectos", new Cliente().Entrar(usuario, contrasena));
            Apoyo.Sql("sentencias", "UPDATE dbo.\"Usuarios\" SET \"idArea\" = 1 WHERE \"Usuario\" = @p0", usuario);
            var abogado = new Cliente();
            abogado.Entrar(usuario, contrasena);
            Assert.NotNull(abogado.Token);
            // After the save, the same lookup reports the new user name.
            Assert.Equal(usuario, Post("/Abogados/BuscarRegistroCedula", "numRegistro", registro)["Objeto"]["Usuario"]);
        }

        [Fact]
        public void UnaCedulaYaRegistradaSeRechazaSinCrearOtroUsuario()
        {
            string cedula = Cedula(out string registro);
            GuardarAbogado(cedula, registro, "abo" + marca);

            // The second save reuses the licence with a new user name, so only the licence can
            // cause the refusal.
            dynamic respuesta = GuardarAbogado(cedula, registro, "otro" + marca);

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("El número de cédula ya se encuentra registrada", respuesta["Mensaje"]);
            // count(*) is bigint in PostgreSQL, so the value compared is a long.
            Assert.Equal(0L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"Usuarios\" WHERE \"Usuario\" = @p0", "otro" + marca));
        }

        [Fact]
        public void UnNombreDeUsuarioYaRegistradoSeRechaza()
        {
            string primera = Cedula(out string registro), segunda = Cedula(out string otroRegistro);
            // A registration that fails (an institution asked for and none given) leaves no user behind.
            Assert.False(Post("/Abogados/GuardarAbogado", "idusuario", idUsuario, "abogado.CedulaProfesional", primera,
                "abogado.Nombre", "Abogado" + marca, "abogado.Usuario", "abo" + marca, "institucion", "true")["Correcto"]);
            // The same licence and user name save fine after the failed attempt, which shows that
            // attempt left nothing behind.
            Assert.True(GuardarAbogado(primera, registro, "abo" + marca)["Correcto"]);

            dynamic respuesta = GuardarAbogado(segunda, otroRegistro, "abo" + marca);

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("El nombre de usuario ya existe", respuesta["Mensaje"]);
            // The refused second lawyer cannot be found by its licence number.
            Assert.Empty(Post("/Abogados/BuscarAbogado", "texto", segunda)["Objeto"]);
        }

        [Fact]
        public void UnNumeroDeRegistroSinSuPrefijoSeRechaza()
        {
            Cedula(out string registro);

            // The registration number is sent without its VELVARA- prefix.
            dynamic respuesta = Post("/Abogados/BuscarRegistroCedula", "numRegistro", registro.Replace("VELVARA-", ""));

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("El formato del número de registro es incorrecto", respuesta["Mensaje"]);
        }

        [Fact]
        public void UnDelegadoSeRegistraConSuUsuarioYSuAcuseYSeEncuentra()
        {
            Assert.Contains("action=\"/Abogados/GuardarDelegado\"", Pantalla("AgregarDelegado"));
            string dependencia = "Dependencia " + marca, usuario = "del" + marca;

            dynamic respuesta = GuardarDelegado(dependencia, usuario);

            Assert.True(respuesta["Correcto"]);
            Assert.Equal("9/17", AreaYRol(usuario));
            Contrasena(respuesta, usuario, dependencia);
            // The search by marca must find exactly this delegate, whose row carries lower-case
            // keys usuario and id.
            dynamic hallado = Assert.Single(Post("/Abogados/BuscarDelegado", "texto", marca)["Objeto"]);
            Assert.Equal(usuario, hallado["usuario"]);
            // The lookup by id gives the office number posted by GuardarDelegado.
            dynamic porId = Assert.Single(Post("/Abogados/ObtenerDelegados", "idDelegado", hallado["id"].ToString())["Objeto"]);
            Assert.Equal("OF-" + marca, porId["NoOficio"]);
        }

        [Fact]
        public void DosAcusesDelMismoNombreElMismoDiaSeEscribenAmbos()
        {
            string dependencia = "Dependencia " + marca;
            GuardarDelegado(dependencia, "del" + marca);

            dynamic respuesta = GuardarDelegado(dependencia, "otro" + marca);

            // This reply's Objeto is itself a result, with its own Correcto and, in Objeto, the
            // path of the PDF that Contrasena opens.
            Assert.True(respuesta["Objeto"]["Correcto"]);
            Contrasena(respuesta, "otro" + marca, dependencia);
        }

        [Fact]
        public void UnActorEnLineaSeRegistraConSuNombreSinApellidoVacioYSuAcuse()
        {
            Assert.Contains("action=\"/Abogados/GuardarActor\"", Pantalla("AgregarActor"));
            string nombre = "Rosa" + marca, usuario = "act" + marca;

            // segundoApellido is posted empty, and the stored name must then end with the first
            // surname and no trailing blank.
            dynamic respuesta = Post("/Abogados/GuardarActor", "idUsuario", idUsuario, "actor.tipoPersona", "1", "actor.nombre", nombre,
                "actor.primerApellido", "Gomez", "actor.segundoApellido", "", "actor.usuario", usuario);

            Assert.True(respuesta["Correcto"]);
            Assert.Equal("9/18", AreaYRol(usuario));
            Assert.Equal(nombre + " Gomez", Apoyo.Sql("sentencias", "SELECT \"Nombre\" FROM dbo.\"Usuarios\" WHERE \"Usuario\" = @p0", usuario));
            Contrasena(respuesta, usuario, nombre + " Gomez");
            dynamic hallado = Assert.Single(Post("/Abogados/BuscarActorJL", "texto", marca)["Objeto"]);
            Assert.Equal(usuario, hallado["usuario"]);
            Assert.Equal(nombre + " Gomez", Assert.Single(Post("/Abogados/ObtenerActorJL", "idActor", hallado["id"].ToString())["Objeto"])["NombreCompleto"]);
        }

        [Fact]
        public void UnAbogadoUnDelegadoYUnActorRecibenAccesoAExpedientes()
        {
            Assert.Contains("action=\"/Abogados/AsignarAbogadoExpediente\"", Pantalla("Index"));
            dynamic abogado = AbogadoConDosExpedientes();

            // The JSON array comes back as object[], and its items are indexed as dynamic.
            var asignados = ((object[])Post("/Abogados/ObtenerAbogadosExpedientes", "idAbogado", abogado["id"].ToString())["Objeto"]).Cast<dynamic>();

            // Ids 900 and 9101 are listed by case number, in this order.
            Assert.Equal(new[] { "900/2024/1a-I", "901/2024/1a-I" }, asignados.Select(a => (string)a["numExpediente"]));
            Assert.Equal("abo" + marca, Assert.Single(Post("/Abogados/ObtenerAbogados", "idAbogado", abogado["id"].ToString())["Objeto"])["Usuario"]);
            GuardarDelegado("Dependencia " + marca, "del" + marca);
            // A tipoPersona 2 actor is posted with only a name and a user, no surnames.
            Post("/Abogados/GuardarActor", "idUsuario", idUsuario, "actor.tipoPersona", "2", "actor.nombre", "Empresa " + marca, "actor.usuario", "act" + marca);
            string delegado = Assert.Single(Post("/Abogados/BuscarDelegado", "texto", marca)["Objeto"])["id"].ToString();
            string actor = Assert.Single(Post("/Abogados/BuscarActorJL", "texto", marca)["Objeto"])["id"].ToString();
            // A delegate's assignment also names an idAutoridad, which the lawyer's and the
            // actor's do not.
            Assert.True(Post("/Abogados/AsignarDelegadoExpediente", "idUsuario", idUsuario, "delegadoExpediente[0].idDelegado", delegado,
                "delegadoExpediente[0].idExpediente", "900", "delegadoExpediente[0].idAutoridad", "1")["Correcto"]);
            Assert.True(Post("/Abogados/AsignarActorExpediente", "idUsuario", idUsuario, "actorExpediente[0].idActorJL", actor,
                "actorExpediente[0].idExpediente", "900")["Correcto"]);
            Assert.Equal(1L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"DelegadoExpediente\" WHERE \"idDelegado\" = @p0 AND \"idExpediente\" = 900", int.Parse(delegado)));
            Assert.Equal(1L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"ActorJLExpediente\" WHERE \"idActorJL\" = @p0 AND \"idExpediente\" = 900", int.Parse(actor)));
        }

        [Fact]
        public void ElAbogadoVeLosExpedientesQueSeLeAsignaron()
        {
            Assert.Contains("action=\"/Abogados/ListaExpedientesAbogado\"", Pantalla("ListaExpedientes"));
            dynamic abogado = AbogadoConDosExpedientes();

            // The id posted is the lawyer's idUsuario, not the id that BuscarAbogado returns.
            dynamic respuesta = Post("/Abogados/ListaExpedientesAbogado", "id", abogado["idUsuario"].ToString());

            Assert.True(respuesta["Correcto"]);
            dynamic[] expedientes = ((object[])respuesta["Objeto"]).Cast<dynamic>().ToArray();
            Assert.Equal(new[] { 900, 9101 }, expedientes.Select(e => (int)e["id"]));
            Assert.Equal("Lucía Acuerdos", expedientes[0]["Actor"]);
            Assert.Equal("Abogado" + marca + " Perez Lopez", expedientes[0]["Abogado"]);
            // Nobody who hasn't logged in reads them.
            Assert.False(Apoyo.Json(new Cliente().Post("/Abogados/ListaExpedientesAbogado",
                new Dictionary<string, string> { { "id", abogado["idUsuario"].ToString() } }))["Correcto"]);
        }

        [Fact]
        public void UnUsuarioQueNoEsAbogadoNoTieneExpedientes()
        {
            // The administrador's own user id has no lawyer row behind it.
            dynamic respuesta = Post("/Abogados/ListaExpedientesAbogado", "id", idUsuario);

            Assert.False(respuesta["Correcto"]);
            Assert.Equal("No existe el abogado", respuesta["Mensaje"]);
        }

        [Fact]
        public void LaPantallaDeEdicionBuscaAlAbogado()
        {
            string pantalla = Pantalla("EditarAbogado");
            Assert.Contains("action=\"/Abogados/BuscarAbogado\"", pantalla);
            Assert.Contains("action=\"/Abogados/BuscarRegistroCedula\"", pantalla);
            string cedula = Cedula(out string registro);
            GuardarAbogado(cedula, registro, "abo" + marca);

            // The search text here is the licence number.
            dynamic hallado = Assert.Single(Post("/Abogados/BuscarAbogado", "texto", cedula)["Objeto"]);

            Assert.Equal("Abogado" + marca + " Perez Lopez", hallado["NombreCompleto"]);
            Assert.Equal(registro, hallado["numRegistro"]);
        }

        private string Pantalla(string accion)
        {
            // The session token goes in the query string.
            return cliente.GetText("/Abogados/" + accion + "?token=" + cliente.Token);
        }

        /// <summary>
        /// Fields alternate name, value, so an odd count throws at campos[i + 1]. Pairs go in a
        /// list, not a dictionary, so a repeated name is posted twice.
        /// </summary>
        private dynamic Post(string ruta, params string[] campos)
        {
            var formulario = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < campos.Length; i += 2)
                formulario.Add(new KeyValuePair<string, string>(campos[i], campos[i + 1]));
            return Apoyo.Json(cliente.Post(ruta, formulario));
        }

        /// <summary>Registers a licence as Cedula/Index does; returns its number and, in
        /// <paramref name="registro"/>, the registration number that Abogados looks it up by.</summary>
        private string Cedula(out string registro)
        {
            // CP plus eight upper-case hex digits, new for each call, so no two licences collide.
            string cedula = "CP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            CedulaTests.Registrar(cliente, cedula, "Abogado" + marca, CedulaTests.Frente, CedulaTests.Reverso);
            // The id of the first search hit becomes the registration number.
            registro = "VELVARA-" + CedulaTests.Buscar(cliente, cedula)[0]["id"];
            return cedula;
        }

        private dynamic GuardarAbogado(string cedula, string registro, string usuario)
        {
            // institucion is posted as true then false, the way a checked MVC checkbox and its
            // hidden field post. The binder takes the first value, so an institution is given.
            return Post("/Abogados/GuardarAbogado", "idusuario", idUsuario, "abogado.numRegistro", registro, "abogado.CedulaProfesional", cedula,
                "abogado.Nombre", "Abogado" + marca, "abogado.ApellidoPaterno", "Perez", "abogado.ApellidoMaterno", "Lopez",
                "correoE", cedula + "@abogado.example", "abogado.Usuario", usuario, "institucion", "true", "institucion", "false",
                "instituciones[0].Institucion", "Defensoría " + marca);
        }

        private dynamic GuardarDelegado(string dependencia, string usuario)
        {
            return Post("/Abogados/GuardarDelegado", "idUsuario", idUsuario, "delegado.Dependencia", dependencia, "delegado.NoOficio", "OF-" + marca,
                "delegado.FechaOficio", "2026-03-02", "delegado.usuario", usuario);
        }

        /// <summary>A lawyer registered from a new licence (its row from BuscarAbogado) and given the case
        /// files 900 and 9101 on Abogados/Index.</summary>
        private dynamic AbogadoConDosExpedientes()
        {
            string cedula = Cedula(out string registro);
            GuardarAbogado(cedula, registro, "abo" + marca);
            dynamic abogado = Assert.Single(Post("/Abogados/BuscarAbogado", "texto", cedula)["Objeto"]);
            string id = abogado["id"].ToString();
            // Indexed field names bind to a list, so both case files are assigned in one post.
            Assert.True(Post("/Abogados/AsignarAbogadoExpediente", "idUsuario", idUsuario, "abogadoExpediente[0].idAbogado", id,
                "abogadoExpediente[0].idExpediente", "900", "abogadoExpediente[1].idAbogado", id, "abogadoExpediente[1].idExpediente", "9101")["Correcto"]);
            return abogado;
        }

        private static string AreaYRol(string usuario)
        {
            // PostgreSQL's || joins the two ids into text such as 9/16.
            return (string)Apoyo.Sql("sentencias", "SELECT \"idArea\" || '/' || \"idRol\" FROM dbo.\"Usuarios\" WHERE \"Usuario\" = @p0", usuario);
        }

        /// <summary>The password that the credentials PDF of the reply prints beside the user name (on
        /// the original's page), after checking that it names the person.</summary>
        private string Contrasena(dynamic respuesta, string usuario, string nombre)
        {
            // The PDF path comes back relative to the site root, in the reply's Objeto.Objeto.
            string texto = Apoyo.TextoPdf(cliente.Get("/" + respuesta["Objeto"]["Objeto"]).Content.ReadAsByteArrayAsync().Result);
            // PDF text operators hold strings in parentheses, so the name is searched for with
            // them.
            Assert.Contains("(" + nombre + ")", texto);
            // This finds the user name shown with Tj, then the next string shown with Tj, with no
            // opening parenthesis between. For example, (abo1234abcd)Tj 0 -12 Td (k9Pq2)Tj yields
            // k9Pq2.
            Match celda = Regex.Match(texto, @"\(" + Regex.Escape(usuario) + @"\)Tj[^(]*\(([^)]*)\)Tj");
            Assert.True(celda.Success, "el acuse muestra el usuario " + usuario);
            return celda.Groups[1].Value;
        }
    }
}
