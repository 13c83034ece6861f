using System;
using System.Collections.Generic;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>Online consultations with the public defender's office: Defensoria/Index (and
    /// RegistroTestamento) and Cedula/Defensoria (and DefensoriaJuridica).</summary>
    public class DefensoriaTests
    {
        /// <summary>Sends a consultation from the screen's form, checks that the reply says it went
        /// through and that it was stored, and returns the requester's e-mail address.</summary>
        private static string Consultar(string pantalla, string accion, string nombre)
        {
            var cliente = new Cliente();
            Assert.Contains("action=\"" + accion + "\"", cliente.GetText(pantalla));
            string email = Guid.NewGuid().ToString("N") + "@persona.example";

            dynamic respuesta = Apoyo.Json(cliente.Post(accion, new Dictionary<string, string> {
                { "nombre", nombre }, { "email", email }, { "descripcion", "Necesito asesoría sobre una multa" },
                { "direccion", "Xalapa, Estado Ejemplo" }, { "telefono", "2281111111" } }));

            Assert.True(respuesta["Correcto"]);
            Assert.Equal(1L, Apoyo.Sql("cedulasprof", "SELECT count(*) FROM dbo.\"tb_defensoria_enlinea\" WHERE \"email\" = @p0", email));
            return email;
        }

        [Fact]
        public void UnaConsultaSeGuardaLlegaPorCorreoAQuienLaPideYLaPantallaDiceQueSeEnvio()
        {
            string nombre = "Persona " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string email = Consultar("/Defensoria/Index", "/Defensoria/GuardarConsulta", nombre);

            Assert.Contains("Nombre: " + nombre, Apoyo.Correo(m => m.Contains("X-RcptTo: " + email)));
        }

        [Fact]
        public void LaConsultaJuridicaSeGuardaYLlegaPorCorreoALaDefensoria()
        {
            string nombre = "Persona " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Consultar("/Cedula/DefensoriaJuridica", "/Cedula/GuardarConsulta", nombre);

            Assert.NotNull(Apoyo.Correo(m => m.Contains("X-RcptTo: defensoria@velvara.example") && m.Contains("Nombre: " + nombre)));
        }
    }
}
