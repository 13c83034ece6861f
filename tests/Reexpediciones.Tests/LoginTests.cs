/*
 * Checks the login flow: the start page shows the form, each role lands on its own screen with its
 * name and menu, and bad or barred logins return the error text. A request for a screen made
 * without a token ends back on the start page.
 */
using Xunit;

namespace Reexpediciones.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LaPaginaDeInicioMuestraElFormularioDeAcceso()
        {
            string html = new Cliente().GetText("/");

            Assert.Contains("action=\"/Sentencias/Login\"", html);
            Assert.Contains("name=\"usuario\"", html);
            Assert.Contains("name=\"contrasena\"", html);
        }

        /// <summary>
        /// Each row gives the login, the expected landing path, the display name shown and one menu
        /// link text.
        /// </summary>
        [Theory]
        [InlineData("oficialia", "/Sentencias/IndicadorOficialia", "Olga Oficialía", "Nueva demanda")]
        [InlineData("mesa", "/Cedula/DashBoardMesa", "María Mesa Primera", "Expediente digital")]
        [InlineData("director", "/Sentencias/IndicadorJurisdiccional", "Diego Director", "Indicadores")]
        [InlineData("actuario", "/Actuaria", "Arturo Actuario", "Almacén")]
        [InlineData("proyectista", "/Cedula/DashBoard", "Pedro Proyectista", "Primera instancia")]
        public void CadaRolEntraASuPantallaConSuNombreYSuMenu(string usuario, string pantalla, string nombre, string enlace)
        {
            var cliente = new Cliente();
            string html = cliente.Entrar(usuario);

            Assert.Equal(pantalla, cliente.Pagina.AbsolutePath);
            Assert.Contains(nombre, html);
            // The link text is matched between '>' and '<', so it must be the whole text of an
            // element.
            Assert.Contains(">" + enlace + "<", html);
            Assert.Contains("href=\"/Cedula/Perfil?token=", html);
        }

        [Fact]
        public void UnaContrasenaIncorrectaSeRechaza()
        {
            string html = new Cliente().Entrar("oficialia", "otra");

            Assert.Contains("Nombre de usuario o contraseña incorrectos", html);
        }

        [Fact]
        public void ElAreaDeUsuariosExternosNoEntra()
        {
            // A user from the external area gets the same message as a wrong password.
            string html = new Cliente().Entrar("externo");

            Assert.Contains("Nombre de usuario o contraseña incorrectos", html);
        }

        [Fact]
        public void UnaPantallaSinTokenVuelveAlInicioDeSesion()
        {
            var respuesta = new Cliente().Get("/Oficialia/Index");

            // RequestMessage holds the last request after redirects, so its path shows where the
            // client ended up.
            Assert.Equal("/", respuesta.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("name=\"contrasena\"", respuesta.Content.ReadAsStringAsync().Result);
        }
    }
}
