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
    }
}
