/*
 * Registers staff to training events through the public registration page. ValidarRegistro checks
 * whether a staff number may sign up to an event, RealizarRegistro stores the registration, and
 * PersonalEvento lists who is registered. Participante builds the form with the field names the
 * page posts. Each test uses a new eight-character staff number, so no registration collides with
 * another run's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Reexpediciones.Tests.Json;

namespace Reexpediciones.Tests
{
    public class CapacitacionTests
    {
        private static Dictionary<string, string> Participante(string evento, string noPersonal)
        {
            return new Dictionary<string, string>
            {
                { "Participante.idEvento", evento }, { "Participante.NoPersonal", noPersonal }, { "Participante.Nombre", "Participante " + noPersonal },
                { "Participante.Correo", noPersonal + "@tribunal.example" }, { "Participante.IdArea", "1" },
            };
        }

        private static Dictionary<string, object> Validar(Cliente cliente, string evento, string noPersonal)
        {
            return O(cliente.PostJson("/Capacitacion/ValidarRegistro", Participante(evento, noPersonal)));
        }

        [Fact]
        public void UnaPersonaSeRegistraAlEventoYApareceEntreSuPersonal()
        {
            var cliente = new Cliente();
            Assert.Contains("RealizarRegistro", cliente.GetText("/Capacitacion/RegistroJusticiaAbierta"));
            string noPersonal = Guid.NewGuid().ToString("N").Substring(0, 8);

            // Validation comes first and must pass for a new number before the registration itself
            // is sent.
            Assert.True((bool)Validar(cliente, "1", noPersonal)["Correcto"]);
            Assert.True((bool)O(cliente.PostJson("/Capacitacion/RealizarRegistro", Participante("1", noPersonal)))["Correcto"]);

            var personal = L(O(cliente.PostJson("/Capacitacion/PersonalEvento", new Dictionary<string, string> { { "idEvento", "1" } }))["Objeto"]).Select(O);
            var registro = personal.Single(p => (string)p["NoPersonal"] == noPersonal);
            Assert.Equal("Jornada de Justicia Abierta", registro["Evento"]);
        }

        [Fact]
        public void QuienYaEstaRegistradoAlEventoSeEnteraYPuedeRegistrarseAOtro()
        {
            var cliente = new Cliente();
            string noPersonal = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The reply is not checked here; the validation that follows shows whether the
            // registration was stored.
            cliente.PostJson("/Capacitacion/RealizarRegistro", Participante("1", noPersonal));

            var otraVez = Validar(cliente, "1", noPersonal);
            Assert.False((bool)otraVez["Correcto"]);
            // A repeat validation for the same event fails, and its Objeto holds the single
            // existing registration, whose name is compared; event 2 still accepts the number.
            Assert.Equal("Participante " + noPersonal, O(L(otraVez["Objeto"]).Single())["Nombre"]);
            Assert.True((bool)Validar(cliente, "2", noPersonal)["Correcto"]);
        }
    }
}
