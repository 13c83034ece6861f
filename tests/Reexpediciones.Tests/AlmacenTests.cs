/*
 * Checks supply requests and the article search of the Almacen screens over HTTP. Replies are read
 * with Json's O and L, which the code uses to view a value as a keyed object and as a list. Buscar
 * returns null when the reply's Objeto is null, and the article rows otherwise. The first test
 * logs in as actuario, then saves, lists and reads back a request for user 6, and shows that a
 * request without articles or without a login is refused. The second checks that an article with
 * no stock is not offered.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Reexpediciones.Tests.Json;

namespace Reexpediciones.Tests
{
    public class AlmacenTests
    {
        private static List<Dictionary<string, object>> Buscar(Cliente cliente, string cadena)
        {
            // The reply's Objeto is either null or a list of article rows.
            object objeto = O(cliente.PostJson("/Almacen/BuscarArticulo", new Dictionary<string, string> { { "cadena", cadena } }))["Objeto"];
            return objeto == null ? null : L(objeto).Select(O).ToList();
        }

        [Fact]
        public void UnaSolicitudDeDosArticulosEnExistenciaSeGuardaYSeLeeConSuDetalle()
        {
            var cliente = new Cliente();
            cliente.Entrar("actuario");
            Assert.Contains("GuardarSolicitud", cliente.GetText("/Almacen/Index?token=" + cliente.Token));
            // Single also requires the search for hojas to find exactly one article.
            var hojas = Buscar(cliente, "hojas").Single();
            Assert.Equal(45, hojas["existencia"]);
            var boligrafos = Buscar(cliente, "bolígrafo").Single();

            // Indexed names bind a list of two articles, and only the second carries
            // Observaciones.
            var guardada = O(cliente.PostJson("/Almacen/GuardarSolicitud", new Dictionary<string, string>
            {
                { "idUsuario", "6" }, { "articulos[0].idArticulo", hojas["idArticulo"].ToString() }, { "articulos[0].Cantidad", "2" },
                { "articulos[1].idArticulo", boligrafos["idArticulo"].ToString() }, { "articulos[1].Cantidad", "3" },
                { "articulos[1].Observaciones", "Tinta azul" },
            }));
            Assert.True((bool)guardada["Correcto"]);

            // The request with the highest id for user 6 is taken as the one just saved.
            var solicitud = L(O(cliente.PostJson("/Almacen/ObtenerSolicitudes", new Dictionary<string, string> { { "usuario", "6" } }))["Objeto"])
                .Select(O).OrderBy(s => (int)s["id"]).Last();
            Assert.Equal("Solicitada", solicitud["Estatus"]);
            var detalle = L(O(cliente.PostJson("/Almacen/ObtenerSolicitud", new Dictionary<string, string> { { "idSolicitud", solicitud["id"].ToString() } }))["Objeto"])
                .Select(O).ToList();
            // The detail lists the articles in the order they were posted.
            Assert.Equal(new object[] { "Hojas blancas tamaño carta", "Bolígrafo tinta azul" }, detalle.Select(d => d["Articulo"]));
            Assert.Equal(new object[] { 2, 3 }, detalle.Select(d => d["Cantidad"]));
            Assert.Equal("Tinta azul", detalle[1]["Observaciones"]);
            // A request with no articles is refused whole: no request is left without them.
            Assert.False((bool)O(cliente.PostJson("/Almacen/GuardarSolicitud", new Dictionary<string, string> { { "idUsuario", "6" } }))["Correcto"]);
            // The highest id is still the one saved above, so the refused request added no row.
            Assert.Equal(solicitud["id"], L(O(cliente.PostJson("/Almacen/ObtenerSolicitudes", new Dictionary<string, string> { { "usuario", "6" } }))["Objeto"])
                .Select(O).Max(s => (int)s["id"]));
            // Another user's requests, or a request in his name, are refused without his login.
            var otro = new Cliente();
            // This client never logged in, yet names user 6.
            Assert.False((bool)O(otro.PostJson("/Almacen/ObtenerSolicitudes", new Dictionary<string, string> { { "usuario", "6" } }))["Correcto"]);
            Assert.False((bool)O(otro.PostJson("/Almacen/GuardarSolicitud", new Dictionary<string, string>
                { { "idUsuario", "6" }, { "articulos[0].idArticulo", hojas["idArticulo"].ToString() }, { "articulos[0].Cantidad", "1" } }))["Correcto"]);
        }

        [Fact]
        public void UnArticuloSinExistenciaNoSeOfrece()
        {
            var cliente = new Cliente();

            // When nothing matching is in stock, Objeto is null rather than an empty list.
            Assert.Null(Buscar(cliente, "grapas"));
            // This search must return a list, since DoesNotContain throws on null. Out-of-stock
            // Grapas must not be in it.
            Assert.DoesNotContain(Buscar(cliente, "ejemplo"), a => (string)a["descripcion"] == "Grapas estándar");
        }
    }
}
