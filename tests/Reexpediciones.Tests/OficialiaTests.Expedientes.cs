/*
 * Covers the intake desk's work on case files: PRA cases, back-capture, editing, promotions, state
 * and location logs, reassignment and accumulation. Cases come from two helpers at the end.
 * RegistrarPRA saves a PRA, recovers its number from the acuse's file name and returns the case's
 * row from the day's list. Capturar saves a 2019 case whose consecutive it computes from marca,
 * sala and mesa, and returns the stored case. Tests then change or read those cases through other
 * actions and compare what comes back against the numbers the helpers produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>The case-file work of the intake desk after a lawsuit is registered: PRA cases,
    /// back-capture, editing, promotions, lookup, reassignment and accumulation. In the collection
    /// of OficialiaTests, whose helpers it uses: these tests also number cases.</summary>
    public partial class OficialiaTests
    {
        [Fact]
        public void UnPRAConDosPresuntosResponsablesTomaSuNumeroYSuAcuse()
        {
            // The PRA screen has to post to AsignarExpedientePRA.
            Assert.Contains("action=\"/Oficialia/AsignarExpedientePRA\"",
                            cliente.GetText("/Oficialia/ExpedienteResponsabilidad?token=" + cliente.Token));

            // RegistrarPRA saves the names as "Presunto Uno …" and "Presunto Dos …".
            var pra = RegistrarPRA(hoy, "Uno " + marca, "Dos " + marca);

            // A PRA number is "PRA/" + consecutive + "/" + year + "/" + sala + "a". For example,
            // consecutive 12 in sala 3 gives "PRA/12/<year>/3a".
            Assert.Equal("PRA/" + pra["Consecutivo"] + "/" + DateTime.Today.Year + "/" + pra["idSala"] + "a", pra["numExpediente"]);
            string acuse = TextoPdf((string)pra["acuse"], out _);
            // The acuse names the case, both presuntos, and the "Contraloria" authority that
            // RegistrarPRA sets.
            foreach (string texto in new[] { (string)pra["numExpediente"], "Presunto Uno " + marca, "Presunto Dos " + marca, "Contraloria " + marca })
                Assert.Contains(texto, acuse);
            // Both presuntos are stored against the case.
            Assert.Equal(2, Lista(Json("/Oficialia/ObtenerPresuntoResponsable", "idExpediente", pra["id"])).Count);
        }

        [Fact]
        public void LosPRASeNumeranPorSuAnioYRotanPorLasSalas()
        {
            // The cases are dated seven years ahead because numbering counts per year. The two
            // cases here are the only PRAs this test places in that year.
            int anio = DateTime.Today.Year + 7;
            var primero = RegistrarPRA(anio + "-02-03", "A" + marca);
            // A PRA sent without annexes or promotion is refused. segundo being primero + 1 then
            // shows the refusal took no number.
            Assert.False((bool)Json("/Oficialia/AsignarExpedientePRA", "idUsuario", idUsuario, "Fecha", anio + "-02-03T12:00", "exp.idTipoDemanda", 4,
                "exp.idActoImpugnado", 4, "lstAutoridad[0].Nombre", "Contraloria " + marca, "lstResponsable[0].Nombre", "Sin anexos")["Correcto"]);
            var segundo = RegistrarPRA(anio + "-02-04", "B" + marca);

            // Consecutive numbers go up by one within the year.
            Assert.Equal(Entero(primero["Consecutivo"]) + 1, Entero(segundo["Consecutivo"]));
            // Salas rotate through 1 to 4, so sala 4 is followed by sala 1.
            Assert.Equal(Entero(primero["idSala"]) % 4 + 1, Entero(segundo["idSala"]));
            Assert.Equal("PRA/" + segundo["Consecutivo"] + "/" + anio + "/" + segundo["idSala"] + "a", segundo["numExpediente"]);
        }

        [Fact]
        public void AlModificarUnPRAElPresuntoOmitidoSeDesactivaYElNuevoSeAgrega()
        {
            // Two presuntos, of which the update below keeps only "Queda".
            var pra = RegistrarPRA(hoy, "Queda " + marca, "Sale " + marca);
            var antes = Lista(Json("/Oficialia/ObtenerPresuntoResponsable", "idExpediente", pra["id"]));
            // The only authority, whose id is sent back so that it is kept.
            var autoridad = Lista(Json("/Oficialia/ObtenerAutoridadSubstanciadora", "idExpediente", pra["id"])).Single();
            var queda = antes.Single(p => (string)p["Nombre"] == "Presunto Queda " + marca);

            // ".index" names the keys of a bound list. Kept items ("k0") send their id and
            // IdUsuarioAlta, the new item ("n0") sends only a name, and "ninguno" with no fields
            // sends no third parties. "Sale" is left out of the list, and the test expects it to
            // be deactivated.
            var cambio = Json("/Oficialia/ActualizarExpedientePRA", "idUsuario", idUsuario, "exp.id", pra["id"], "exp.idTipoDemanda", 4, "exp.idActoImpugnado", 4,
                "lstAutoridad.index", "k0", "lstAutoridad[k0].id", autoridad["id"], "lstAutoridad[k0].IdUsuarioAlta", autoridad["IdUsuarioAlta"],
                "lstResponsable.index", "k0", "lstResponsable[k0].id", queda["id"], "lstResponsable[k0].IdUsuarioAlta", queda["IdUsuarioAlta"],
                "lstResponsable.index", "n0", "lstResponsable[n0].Nombre", "Entra " + marca, "lstTerceros.index", "ninguno");

            Assert.True((bool)cambio["Correcto"]);
            var despues = Lista(Json("/Oficialia/ObtenerPresuntoResponsable", "idExpediente", pra["id"])).Select(p => (string)p["Nombre"]);
            // Only active presuntos are listed: the kept one, then the new one.
            Assert.Equal(new[] { "Presunto Queda " + marca, "Entra " + marca }, despues);
            // Sending the authority back keeps it as a single row instead of adding another.
            Assert.Single(Lista(Json("/Oficialia/ObtenerAutoridadSubstanciadora", "idExpediente", pra["id"])));
        }

        [Fact]
        public void UnExpedienteCapturadoConTocaYSentenciaMuestraSuSegundaInstanciaYElArchivo()
        {
            Assert.Contains("action=\"/Oficialia/CapturaExpediente\"", cliente.GetText("/Oficialia/CapturarExpediente?token=" + cliente.Token));
            // Bytes that start with a PDF header and include marca, so the served file can be
            // compared byte for byte.
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 sentencia " + marca);

            // Sala 2, mesa 1. RecursoRevision is sent as "true" then "false", the pair a checked
            // checkbox posts together with its hidden field. The SentSegunda fields carry the
            // sentence as a base64 file.
            var capturado = Capturar("/Oficialia/CapturaExpediente", 2, 1, "RecursoRevision", "true", "RecursoRevision", "false",
                "toca.TOCA", "RR-" + marca, "segunda.idAreaPonete", 5, "SentSegunda.base64", Convert.ToBase64String(pdf),
                "SentSegunda.filename", "sentencia.pdf", "SentSegunda.filetype", "application/pdf", "SentSegunda.filesize", pdf.Length);

            Assert.Equal("RR-" + marca, capturado["TOCA"]);
            // ValidarSentencia returns true in Objeto once a second instance exists.
            Assert.True((bool)Json("/Oficialia/ValidarSentencia", "idExpediente", capturado["id"])["Objeto"]);
            // Case folders are named after the number with "/" replaced by "_".
            string carpeta = ((string)capturado["numExpediente"]).Replace("/", "_");
            // The sentence is stored as <folder>_SentenciaRevision.pdf and comes back with the
            // same bytes.
            Assert.Equal(pdf, cliente.Get("/Expedientes/" + carpeta + "/" + carpeta + "_SentenciaRevision.pdf").Content.ReadAsByteArrayAsync().Result);
        }

        [Fact]
        public void LaCapturaDeOficialiaConTocaCreaLaSegundaInstancia()
        {
            Assert.Contains("action=\"/Oficialia/CapturaExpedienteOfi\"", cliente.GetText("/Oficialia/CapturarExpedienteOficalia?token=" + cliente.Token));

            // Sala 3, mesa 2. This action takes the toca as a single "toca" field.
            var capturado = Capturar("/Oficialia/CapturaExpedienteOfi", 3, 2, "toca", "RR-" + marca);

            Assert.Equal("RR-" + marca, capturado["TOCA"]);
            // Mesa 2 becomes "II" in the number, so the number ends in "/2019/3a-II".
            Assert.EndsWith("/2019/3a-II", (string)capturado["numExpediente"]);
            Assert.True((bool)Json("/Oficialia/ValidarSentencia", "idExpediente", capturado["id"])["Objeto"]);
        }

        [Fact]
        public void UnNumeroYaCapturadoSeRechazaAunqueCambieLaMesa()
        {
            // Sala 1, mesa 1.
            var capturado = Capturar("/Oficialia/CapturaExpedienteOfi", 1, 1);

            // Same consecutive and year in sala 1, but mesa 3.
            var otra = Json("/Oficialia/CapturaExpedienteOfi", "idUsuario", idUsuario, "exp.Consecutivo", capturado["Consecutivo"],
                "exp.FechaRadicacion", "2019-05-02", "exp.idSala", 1, "exp.idMesa", 3, "lstActor[0].Nombre", "Otro " + marca, "lstAutoridad[0].idAutoridad", 1);

            Assert.False((bool)otra["Correcto"]);
            // The refusal names the number that is already registered.
            Assert.Equal("El expediente ya se encuentra dado de alta: " + capturado["numExpediente"], otra["Mensaje"]);
        }

        [Fact]
        public void AlModificarUnExpedienteElActorQuitadoNoVuelveYElAgregadoSi()
        {
            // The page held in pantalla has to carry the update form.
            Assert.Contains("action=\"/Oficialia/ActualizarExpediente\"", pantalla);
            var expediente = Registrar(hoy, "E" + marca);
            var actores = Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", expediente["id"]));
            // Registrar stores the case with an actor named after the text it was given, and that
            // actor is the one kept below.
            var queda = actores.Single(a => (string)a["Nombre"] == "E" + marca);
            Assert.True((bool)Json("/Oficialia/ObtenerExpedienteModif", "idExpediente", expediente["id"])["Correcto"]);
            // A new Cliente without the user's login gets the session refusal instead of the case.
            Assert.Equal("La sesión no es de este usuario", Json(new Cliente(), "/Oficialia/ObtenerExpedienteModif", "idExpediente", expediente["id"])["Mensaje"]);

            // Keeps the actor "k0" and adds "Nuevo". It keeps authority 1 under "k0" and sends
            // authority 2 under "n0", so authorities 1 and 2 are expected afterwards.
            var cambio = Json("/Oficialia/ActualizarExpediente", "idUsuario", idUsuario, "exp.id", expediente["id"], "exp.idTipoDemanda", 1, "exp.idActoImpugnado", 1,
                "lstActor.index", "k0", "lstActor[k0].Id", queda["Id"], "lstActor[k0].IdUsuarioAlta", idUsuario,
                "lstActor.index", "n0", "lstActor[n0].IdTipoPersona", 1, "lstActor[n0].Nombre", "Nuevo " + marca,
                "lstAutoridad.index", "k0", "lstAutoridad[k0].idAutoridad", 1, "lstAutoridad.index", "n0", "lstAutoridad[n0].id", 1, "lstAutoridad[n0].idAutoridad", 2,
                "lstTerceros.index", "ninguno");

            Assert.True((bool)cambio["Correcto"]);
            var despues = Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", expediente["id"]));
            // Actors come back in order: the kept one, then the added one. The one the update left
            // out does not come back.
            Assert.Equal(new[] { "E" + marca, "Nuevo " + marca }, despues.Select(a => (string)a["Nombre"]));
            Assert.Equal(new[] { 1, 2 }, Lista(Json("/Oficialia/ObtenerAutoridadExpediente", "idExpediente", expediente["id"])).Select(a => Entero(a["idAutoridad"])));
        }

        [Fact]
        public void UnaPromocionConDosAnexosImprimeUnAcuseQueLosLista()
        {
            // The reception screen has to post to RecibirAnexo.
            Assert.Contains("action=\"/Oficialia/RecibirAnexo\"", cliente.GetText("/Oficialia/RecepcionDocumentos?token=" + cliente.Token));
            var capturado = Capturar("/Oficialia/CapturaExpedienteOfi", 4, 1);

            // A promotion of etapa 2 with two annexes of quantity 1 and 4.
            var recibida = Json("/Oficialia/RecibirAnexo", "idUsuario", idUsuario, "idExpediente", capturado["id"],
                "promocion.idEtapaProcesal", 2, "promocion.idParte", 2, "promocion.FechaRecepcion", hoy + "T09:15", "promocion.PersonaEntrego", "Perito " + marca,
                "lstAutoridades[0].idAutoridad", 1,
                "lstAnexos[0].idTipoAnexo", 1, "lstAnexos[0].Cantidad", 1, "lstAnexos[0].Observaciones", "oficio " + marca,
                "lstAnexos[1].idTipoAnexo", 2, "lstAnexos[1].Cantidad", 4, "lstAnexos[1].Observaciones", "copias " + marca);

            Assert.True((bool)recibida["Correcto"]);
            // conImagen reports whether the PDF carries an image, which the assertion takes as the
            // QR code.
            string acuse = TextoPdf((string)recibida["Objeto"], out bool conImagen);
            foreach (string texto in new[] { (string)capturado["numExpediente"], "oficio " + marca, "copias " + marca, "Perito " + marca })
                Assert.Contains(texto, acuse);
            Assert.True(conImagen, "el acuse lleva el código QR");
            // Rows of etapa 2 in the case's stages, listed for sala 6.
            var etapa = Lista(Json("/Oficialia/ObtenerEtapas", "idExpediente", capturado["id"], "idSala", 6)).Where(a => Entero(a["idEtapaP"]) == 2);
            // The annex quantities add up: 1 + 4 = 5.
            Assert.Equal(5, etapa.Sum(a => Entero(a["Cantidad"])));
        }

        [Fact]
        public void LaConsultaMuestraElEstadoYLaUbicacionRecienCambiadosYUnaObservacion()
        {
            Assert.Contains("action=\"/Oficialia/ActualizarUbicacion\"", cliente.GetText("/Oficialia/ConsultarExpediente?token=" + cliente.Token));
            var capturado = Capturar("/Oficialia/CapturaExpedienteOfi", 2, 2);
            string numero = (string)capturado["numExpediente"];

            // The state goes to 2 and then 3, each change with today's date.
            Assert.True((bool)Json("/Oficialia/ActualizarEstado", "NumExpediente", numero, "idEstado", 2, "idUsuario", idUsuario, "fechaN", hoy)["Correcto"]);
            Assert.True((bool)Json("/Oficialia/ActualizarEstado", "NumExpediente", numero, "idEstado", 3, "idUsuario", idUsuario, "fechaN", hoy)["Correcto"]);
            // The location goes to 3.
            Assert.True((bool)Json("/Oficialia/ActualizarUbicacion", "NumExpediente", numero, "idUbicacion", 3, "idUsuario", idUsuario)["Correcto"]);
            Assert.True((bool)Json("/Oficialia/AgregarObservacionExpediente", "observacion.idExpediente", capturado["id"], "observacion.Observaciones", "Falta firma " + marca, "idUsuario", idUsuario)["Correcto"]);

            var estados = Lista(Json("/Oficialia/ObtenerBitacoraExpediente", "NumExpediente", numero)).Select(b => (string)b["EstadoProcesal"]);
            var ubicaciones = Lista(Json("/Oficialia/ObtenerBitacoraUbicacion", "NumExpediente", numero)).Select(b => (string)b["Ubicacion"]);
            var observacion = Lista(Json("/Oficialia/ObtenerObservacionesExpediente", "idExpediente", capturado["id"], "idUsuario", idUsuario)).Single();
            // The log holds the state set at capture followed by the two changes, in the order
            // they were made.
            Assert.Equal(new[] { "Radicación", "En instrucción", "Audiencia" }, estados);
            // The location log holds the starting location and then the new one.
            Assert.Equal(new[] { "Oficialía de Partes", "Archivo" }, ubicaciones);
            Assert.Equal("Falta firma " + marca, observacion["Observaciones"]);
            // Listing the observations with idUsuario leaves FechaLectura set on the row that
            // comes back.
            Assert.NotNull(observacion["FechaLectura"]);
        }

        [Fact]
        public void UnExpedienteReasignadoLlevaSuNuevoNumeroYApareceEnLaLista()
        {
            // The reassignment screen has to post to ReasignarExpedientes.
            Assert.Contains("action=\"/Oficialia/ReasignarExpedientes\"", cliente.GetText("/Oficialia/ReasignarExpediente?token=" + cliente.Token));
            var capturado = Capturar("/Oficialia/CapturaExpedienteOfi", 2, 1);

            // Moves the case from sala 2, mesa 1 to sala 4, mesa 3.
            var reasignado = Json("/Oficialia/ReasignarExpedientes", "reasignar.idExpediente", capturado["id"], "reasignar.idSalaDestino", 4,
                                  "reasignar.idMesaDestino", 3, "reasignar.idUsuarioAlta", idUsuario);

            // The new number keeps the consecutive and the year and takes the new sala and mesa.
            // For example, 515/2019/2a-I becomes 515/2019/4a-III.
            string nuevo = capturado["Consecutivo"] + "/2019/4a-III";
            // Mensaje carries the new number.
            Assert.Equal(nuevo, reasignado["Mensaje"]);
            Assert.Equal(nuevo, ((Dictionary<string, object>)Json("/Oficialia/ObtenerExpediente", "idExpediente", capturado["id"])["Objeto"])["numExpediente"]);
            Assert.Contains("action=\"/Oficialia/ObtenerExpedientesReasignados\"", cliente.GetText("/Oficialia/ListaReasignarExpediente?token=" + cliente.Token));
            // One reassignment row exists for this case.
            var fila = Lista(Json("/Oficialia/ObtenerExpedientesReasignados", "idNumExpediente", capturado["id"])).Single();
            // The row pairs the new number and sala with the original number and sala.
            Assert.Equal(new object[] { nuevo, "Cuarta Sala", capturado["numExpediente"], "Segunda Sala" },
                         new[] { fila["NumExpedienteActual"], fila["SalaActual"], fila["NumExpedienteOriginal"], fila["SalaAnterior"] });
        }

        [Fact]
        public void AcumularLlevaElAccesorioALaSalaDelPrincipalYUnaSegundaAcumulacionSeRechaza()
        {
            // The principal is sala 3, mesa 3. The accessory starts in sala 1, mesa 2.
            var principal = Capturar("/Oficialia/CapturaExpedienteOfi", 3, 3);
            var accesorio = Capturar("/Oficialia/CapturaExpedienteOfi", 1, 2);

            // The lookup returns the accessory's id in Mensaje, which is then sent as
            // idNumExpedienteA.
            var buscado = Json("/Oficialia/ObtenerExpAcumulador", "NumExpediente", accesorio["numExpediente"]);
            var acumulado = Json("/Oficialia/GenerarAcumularExpediente", "idNumExpedienteP", principal["id"], "idNumExpedienteA", buscado["Mensaje"], "idUsuario", idUsuario);
            // A lookup after accumulating must refuse, because the accessory now has a principal.
            var otraVez = Json("/Oficialia/ObtenerExpAcumulador", "NumExpediente", accesorio["numExpediente"]);

            Assert.True((bool)acumulado["Correcto"]);
            var movido = (Dictionary<string, object>)Json("/Oficialia/ObtenerExpediente", "idExpediente", accesorio["id"])["Objeto"];
            // The accessory takes the principal's sala and mesa and points to the principal.
            Assert.Equal(new object[] { 3, 3, principal["id"] }, new[] { movido["idSala"], movido["idMesa"], movido["idExpedientePrincipal"] });
            Assert.False((bool)otraVez["Correcto"]);
            Assert.Equal("El expediente al que intenta acumular cuenta con un expediente principal", otraVez["Mensaje"]);
        }

        /// <summary>Registers a PRA case from ExpedienteResponsabilidad's fields (its autoridad
        /// substanciadora and presuntos responsables named after the texts given) and returns its
        /// row of the day's list, with the acuse's path under "acuse".</summary>
        private Dictionary<string, object> RegistrarPRA(string fecha, params string[] presuntos)
        {
            // Fields shared by every PRA: type 4 demand and act, one annex, a first promotion and
            // a "Contraloria" authority named with marca.
            var campos = new List<object> { "idUsuario", idUsuario, "Fecha", fecha + "T11:00", "exp.idTipoDemanda", 4, "exp.idActoImpugnado", 4,
                "exp.DocumentosOriginal", 1, "promocion.idEtapaProcesal", 1, "promocion.idParte", 1, "lstAutoridad[0].Nombre", "Contraloria " + marca,
                "lstAnexos[0].idTipoAnexo", 1, "lstAnexos[0].Cantidad", 1 };
            // Presunto i is saved as "Presunto " + the i-th text.
            for (int i = 0; i < presuntos.Length; i++)
                campos.AddRange(new object[] { "lstResponsable[" + i + "].Nombre", "Presunto " + presuntos[i] });
            var respuesta = Json("/Oficialia/AsignarExpedientePRA", campos.ToArray());
            // Mensaje is added to the failure text, so a refused PRA shows its reason.
            Assert.True((bool)respuesta["Correcto"], "AsignarExpedientePRA: " + respuesta["Mensaje"]);
            // Objeto ends in "Demanda_" + number, with "/" replaced by "_". For example,
            // ".../Demanda_PRA_12_<year>_3a.pdf" gives "PRA/12/<year>/3a".
            string numero = Path.GetFileNameWithoutExtension((string)respuesta["Objeto"]).Substring("Demanda_".Length).Replace('_', '/');
            // The case is found in the day's list for that date by its number. Single fails if the
            // number is missing or appears twice.
            var expediente = Lista(Json("/Oficialia/ObtenerExpedientes", "Fecha", fecha)).Single(e => (string)e["numExpediente"] == numero);
            // The acuse's path is added to the returned row under "acuse".
            expediente["acuse"] = respuesta["Objeto"];
            return expediente;
        }

        /// <summary>Back-captures a case of 2019 with a number of its own in that sala and mesa, through
        /// the capture screen's action and fields, and returns what ObtenerExpediente gives of it.</summary>
        private Dictionary<string, object> Capturar(string accion, int sala, int mesa, params object[] otros)
        {
            // marca is read as hexadecimal, and sala * 7 + mesa is added. For example, "1a" is 26,
            // so sala 2, mesa 1 gives 26 + 14 + 1 = 41. With mesas 1 to 3, each sala and mesa pair
            // gets its own offset.
            int consecutivo = Convert.ToInt32(marca, 16) + sala * 7 + mesa;
            var respuesta = Json(accion, new object[] { "idUsuario", idUsuario, "exp.Consecutivo", consecutivo, "exp.FechaRadicacion", "2019-05-02",
                "exp.idSala", sala, "exp.idMesa", mesa, "exp.idTipoDemanda", 1, "exp.idActoImpugnado", 1, "lstActor[0].Nombre", "Capturado " + marca,
                "lstAutoridad[0].idAutoridad", 1 }.Concat(otros).ToArray());
            // Mensaje is added to the failure text, so a refused capture shows its reason.
            Assert.True((bool)respuesta["Correcto"], accion + ": " + respuesta["Mensaje"]);
            // Mesas 1 to 3 become I, II and III, giving numbers like 41/2019/2a-I. Any other mesa
            // throws here.
            string numero = consecutivo + "/2019/" + sala + "a-" + new[] { "I", "II", "III" }[mesa - 1];
            // The case's id is taken from the first entry of its log, found by number.
            int id = Entero(Lista(Json("/Oficialia/ObtenerBitacoraExpediente", "NumExpediente", numero)).First()["idExpediente"]);
            // Objeto is the stored case, so the caller sees the fields as the server saved them.
            return (Dictionary<string, object>)Json("/Oficialia/ObtenerExpediente", "idExpediente", id)["Objeto"];
        }
    }
}
