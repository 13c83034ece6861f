/*
 * Drives the Oficialia actions over HTTP as the logged-in test client, posting form fields and
 * reading the JSON replies' Correcto, Mensaje and Objeto. Each test saves through one action and
 * then judges the save by what a later read returns: a listing action, a row looked up again, or
 * the text of the PDF whose relative path comes back in Objeto. Every text written carries marca,
 * so rows from this run can be told apart from rows left by earlier runs. The agreement tests
 * share the seeded filing and case through the constants, and the Acuerdo helper finds one
 * agreement among the agreements listed for that filing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Reexpediciones.Tests
{
    /// <summary>Correspondence, exhortos, the day's list, hearings and agreements. The agreements 900
    /// (with its document) and 901 (without) of the filing 900 of case 900 are seeded (db/sentencias/seed.sql).</summary>
    public partial class OficialiaTests
    {
        /// <summary>
        /// Ids of rows that the seed creates, not rows made by these tests. Both agreements belong
        /// to the same filing and case, so the certification text and the party syntheses read back
        /// below depend on the seeded names.
        /// </summary>
        private const int AcuerdoConDocumento = 900, AcuerdoSinDocumento = 901, PromocionDeAcuerdos = 900, ExpedienteDeAcuerdos = 900;

        [Fact]
        public void LaCorrespondenciaRegistradaImprimeSuAcuseYSeEnviaASuArea()
        {
            // The screen has to carry a form that posts to the save action. If the action is
            // renamed, the test fails here, before any data is written.
            Assert.Contains("action=\"/Oficialia/GuardarCorrespondencia\"", cliente.GetText("/Oficialia/Correspondencia?token=" + cliente.Token));
            // The save replies only with Correcto, so the new document type is found afterwards by
            // its description, which marca makes unique.
            Assert.True((bool)Json("/Oficialia/GuardarTipoDocumento", "Descripcion", "Tipo " + marca, "idUsuario", idUsuario)["Correcto"]);
            // Single fails if the description appears zero times or more than once.
            var tipo = Lista(Json("/Oficialia/ObtenerTipoDocumentoCorrespondencia", "id", 0)).Single(t => (string)t["Descripcion"] == "Tipo " + marca);

            // Area 2 is the reason the acuse is expected to show "Segunda Sala" below.
            var guardada = Json("/Oficialia/GuardarCorrespondencia", "idUsuario", idUsuario, "correspondencia.idTipoDocumento", tipo["id"],
                "correspondencia.idArea", 2, "correspondencia.NumOficio", "OF-" + marca, "correspondencia.Remitente", "Remite " + marca,
                "correspondencia.Destinatario", "Destino " + marca, "correspondencia.Concepto", "Concepto " + marca,
                "correspondencia.Observaciones", "Nota " + marca);

            Assert.True((bool)guardada["Correcto"]);
            // Objeto holds the acuse's relative path, and TextoPdf reads the text of that PDF.
            string acuse = TextoPdf((string)guardada["Objeto"], out _);
            // Each label is checked together with marca, so a value printed from an earlier run
            // does not satisfy the check.
            foreach (string texto in new[] { "Tipo ", "OF-", "Remite ", "Destino ", "Concepto ", "Nota " })
                Assert.Contains(texto + marca, acuse);
            Assert.Contains("Segunda Sala", acuse);
            // The new correspondence's id is cut out of the acuse's name. For example,
            // "Acuses/CORRESPONDENCIA57.pdf" gives "57", which EnviarSala then takes as
            // idExpediente with the etapa CORRESPONDENCIA.
            string id = ((string)guardada["Objeto"]).Replace("Acuses/CORRESPONDENCIA", "").Replace(".pdf", "");
            Assert.True((bool)Json("/Oficialia/EnviarSala", "fecha", hoy, "idExpediente", id, "Etapa", "CORRESPONDENCIA")["Correcto"]);
        }

        [Fact]
        public void UnExhortoConDosAnexosImprimeSuAcuseConAmbos()
        {
            Assert.Contains("action=\"/Oficialia/GuardarExhorto\"", cliente.GetText("/Oficialia/Exhorto?token=" + cliente.Token));
            // The procedencia is created first and then found by its description, because the
            // exhorto needs its id.
            Assert.True((bool)Json("/Oficialia/GuardarProcedencia", "Descripcion", "Juzgado " + marca, "idUsuario", idUsuario)["Correcto"]);
            var procedencia = Lista(Json("/Oficialia/ObtenerProcedenciaExhorto", "id", 0)).Single(p => (string)p["Descripcion"] == "Juzgado " + marca);

            // The lstAnexos[i] fields bind as a list of two annexes. The first annex has a copy
            // count that differs from its quantity, and the second has zero copies.
            var guardado = Json("/Oficialia/GuardarExhorto", "idUsuario", idUsuario, "exhorto.NoJuicio", "J" + marca + "/2026",
                "exhorto.Actor", "Actor " + marca, "exhorto.idProcedencia", procedencia["id"], "exhorto.LugarProcedencia", "Lugar " + marca,
                "exhorto.Dirigido", "Dirigido " + marca, "exhorto.CopiasOriginal", 2, "exhorto.Observaciones", "Nota " + marca,
                "lstAnexos[0].idTipoAnexo", 1, "lstAnexos[0].Cantidad", 3, "lstAnexos[0].Copias", 9173, "lstAnexos[0].FechaAnexo", hoy,
                "lstAnexos[0].Observaciones", "oficio " + marca,
                "lstAnexos[1].idTipoAnexo", 2, "lstAnexos[1].Cantidad", 1, "lstAnexos[1].Copias", 0, "lstAnexos[1].FechaAnexo", hoy,
                "lstAnexos[1].Observaciones", "cedula " + marca);

            Assert.True((bool)guardado["Correcto"]);
            // The acuse is named after the case number, with "/" replaced by "_": "J" + marca +
            // "/2026" gives "Acuses/EXHORTOJ" + marca + "_2026.pdf".
            Assert.Equal("Acuses/EXHORTOJ" + marca + "_2026.pdf", guardado["Objeto"]);
            string acuse = TextoPdf((string)guardado["Objeto"], out _);
            // Labels that end in a space get marca inserted after that space, so "Actor " becomes
            // "Actor " + marca. The case number has no space and is checked as it stands.
            foreach (string texto in new[] { "J" + marca + "/2026", "Actor ", "Juzgado ", "Lugar ", "Dirigido ", "Nota ", "oficio ", "cedula " })
                Assert.Contains(texto.Replace(" ", " " + marca), acuse);
            Assert.Contains("9173", acuse); // the copies entered, not the quantity
            // A second exhorto sent with only its number and procedencia still saves, and its
            // acuse is named after that number. It uses "K" so its number cannot clash with the
            // first exhorto.
            Assert.Equal("Acuses/EXHORTOK" + marca + "_2026.pdf", Json("/Oficialia/GuardarExhorto", "idUsuario", idUsuario,
                "exhorto.NoJuicio", "K" + marca + "/2026", "exhorto.idProcedencia", procedencia["id"])["Objeto"]); // with no annexes
        }

        [Fact]
        public void LaListaDelDiaMuestraLosExpedientesEnSuSalaSeImprimeYAlEnviarLlevanLaFecha()
        {
            // The day's list screen has to post to the action that prints the list.
            Assert.Contains("action=\"/Oficialia/GenerarListaDiaria\"", cliente.GetText("/Oficialia/ListaExpediente?token=" + cliente.Token));
            // The row that Registrar returns gives the sala whose list must show this case.
            var expediente = Registrar(hoy, "L" + marca);
            int sala = Entero(expediente["idSala"]);

            Assert.Contains(Lista(Json("/Oficialia/ObtenerExpedientes", "Fecha", hoy, "idSala", sala)), e => Equals(e["numExpediente"], expediente["numExpediente"]));
            // sala % 4 + 1 gives a different sala in the range 1 to 4 (1 becomes 2, 4 becomes 1),
            // and the case must be missing from that sala's list.
            Assert.DoesNotContain(Lista(Json("/Oficialia/ObtenerExpedientes", "Fecha", hoy, "idSala", sala % 4 + 1)), e => Equals(e["numExpediente"], expediente["numExpediente"]));
            var lista = Json("/Oficialia/GenerarListaDiaria", "Fecha", hoy);
            Assert.True((bool)lista["Correcto"]);
            Assert.StartsWith("Listas/", (string)lista["Objeto"]);
            // The printed day's list has to include the new case number.
            Assert.Contains((string)expediente["numExpediente"], TextoPdf((string)lista["Objeto"], out _));
            // This is the row read before sending. The check after EnviarSala reads the row again
            // through Buscar.
            Assert.Null(expediente["FechaEnvioSala"]);

            // With only a date, EnviarSala sends that whole day, which is what sets FechaEnvioSala
            // on the case.
            Assert.True((bool)Json("/Oficialia/EnviarSala", "fecha", hoy)["Correcto"]);
            Assert.NotNull(Buscar(hoy, "L" + marca)["FechaEnvioSala"]);
        }

        [Fact]
        public void EnviarLaCorrespondenciaDeOtroDiaNoEnviaLasPromocionesDeHoy()
        {
            Registrar(hoy, "O" + marca);

            // Yesterday, in the yyyy-MM-dd format the actions take. Sending that day must leave
            // today's case unsent.
            Assert.True((bool)Json("/Oficialia/EnviarSala", "fecha", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"))["Correcto"]);
            Assert.Null(Buscar(hoy, "O" + marca)["FechaEnvioSala"]);
        }

        [Fact]
        public void UnRecursoDeRevisionDelDiaApareceEnLaListaDeLaSalaSuperior()
        {
            var expediente = Registrar(hoy, "U" + marca);
            // The filing is received at noon of the current day with etapa 12, so it belongs to
            // today's list. The same etapa is read back below.
            var recibido = Json("/Oficialia/RecibirAnexo", "idExpediente", expediente["id"], "idUsuario", idUsuario,
                "promocion.idEtapaProcesal", 12, "promocion.idParte", 2, "promocion.FechaRecepcion", hoy + "T12:00", "promocion.PersonaEntrego", "Autoridad",
                "lstAnexos[0].idTipoAnexo", 1, "lstAnexos[0].Cantidad", 1, "lstAnexos[0].Observaciones", "recurso");
            // The reply's Mensaje is added to the failure text, so a refused filing shows its
            // reason.
            Assert.True((bool)recibido["Correcto"], "RecibirAnexo: " + recibido["Mensaje"]);

            // Sala 5 is the list the test expects to show the filing. Single below fails if the
            // case appears there zero times or twice.
            var superior = Lista(Json("/Oficialia/ObtenerExpedientes", "Fecha", hoy, "idSala", 5)).Where(e => Equals(e["numExpediente"], expediente["numExpediente"])).ToList();
            Assert.Equal(12, Entero(superior.Single()["idEtapaProcesal"]));
        }

        [Fact]
        public void LosExpedientesIniciadosSeListanPorSalaYPorAnio()
        {
            // The started-cases screen has to post to the action that filters by year.
            Assert.Contains("action=\"/Oficialia/ObtenerExpedientesIniciadosFecha\"", cliente.GetText("/Oficialia/ListaExpedientes?token=" + cliente.Token));
            // The case is dated in 2021, so the year filter can be checked both by including it
            // and by excluding it.
            var expediente = Registrar("2021-03-02", "I" + marca);
            object sala = expediente["idSala"], numero = expediente["numExpediente"];

            // Asked with only the sala and no year, the list still has to contain the case.
            Assert.Contains(Lista(Json("/Oficialia/ObtenerExpedientesIniciados", "id", sala)), e => Equals(e["numExpediente"], numero));
            Assert.Contains(Lista(Json("/Oficialia/ObtenerExpedientesIniciadosFecha", "anio", 2021, "id", sala)), e => Equals(e["numExpediente"], numero));
            // The same sala with the year 2022 must leave the 2021 case out.
            Assert.DoesNotContain(Lista(Json("/Oficialia/ObtenerExpedientesIniciadosFecha", "anio", 2022, "id", sala)), e => Equals(e["numExpediente"], numero));
            // A second case in 2023 checks another year, using that case's own sala.
            var reciente = Registrar("2023-03-02", "R" + marca);
            Assert.Contains(Lista(Json("/Oficialia/ObtenerExpedientesIniciadosFecha", "anio", 2023, "id", reciente["idSala"])), e => Equals(e["numExpediente"], reciente["numExpediente"]));
        }

        [Fact]
        public void UnaAudienciaDiferidaDejaActivaSoloLaNuevaFecha()
        {
            Assert.Contains("action=\"/Oficialia/DiferirAudiencia\"", cliente.GetText("/Oficialia/ConsultarExpediente?token=" + cliente.Token));
            var expediente = Registrar(hoy, "A" + marca);
            // State 3 with fechaN sets a hearing ten days ahead at 10:00. Objeto comes back as the
            // id of the hearing filing, used below as idAnexo.
            var citada = Json("/Oficialia/ActualizarEstado", "NumExpediente", expediente["numExpediente"], "idEstado", 3, "idUsuario", idUsuario,
                              "fechaN", DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "T10:00");
            object idAnexo = citada["Objeto"];
            // The same state again adds no second hearing filing.
            Json("/Oficialia/ActualizarEstado", "NumExpediente", expediente["numExpediente"], "idEstado", 3, "idUsuario", idUsuario, "fechaN", hoy + "T10:00");
            // After the two calls, only one filing of etapa 6 exists for this case number. The SQL
            // count comes back as a long, hence 1L.
            Assert.Equal(1L, Apoyo.Sql("sentencias", "SELECT count(*) FROM dbo.\"Promociones\" p JOIN dbo.\"Expediente\" e ON e.id = p.\"idNumExpediente\" "
                + "WHERE e.\"numExpediente\" = @p0 AND p.\"idEtapaProcesal\" = 6", expediente["numExpediente"]));
            // Exactly one hearing of that filing is active at this point.
            Assert.Single(Lista(Json("/Oficialia/ObtenerAudiencias", "idAnexo", idAnexo)), a => (bool)a["Activo"]);

            // The hearing is deferred to twenty days ahead at noon, with an observation that
            // identifies the new row.
            var diferida = Json("/Oficialia/DiferirAudiencia", "idAnexo", idAnexo, "FechaAudiencia", DateTime.Today.AddDays(20).ToString("yyyy-MM-dd") + "T12:00",
                                "Observaciones", "Diferida " + marca, "idUsuario", idUsuario);
            var audiencias = Lista(Json("/Oficialia/ObtenerAudiencias", "idAnexo", idAnexo));

            Assert.True((bool)diferida["Correcto"]);
            // Deferring keeps the earlier hearing as a row of its own, so there are two.
            Assert.Equal(2, audiencias.Count);
            // Only the new hearing is active. Single fails if both rows are active or neither is.
            var activa = audiencias.Single(a => (bool)a["Activo"]);
            Assert.Equal("Diferida " + marca, activa["Observaciones"]);
            // ToLocalTime moves the returned time onto the local clock that DateTime.Today uses,
            // so the same instant compares equal.
            Assert.Equal(DateTime.Today.AddDays(20).AddHours(12), ((DateTime)activa["FechaAudiencia"]).ToLocalTime());
        }

        [Fact]
        public void UnAcuerdoSeEnviaAActuariaConSuFechaSeCertificaYGuardaLaSintesisDeCadaParte()
        {
            // Sala 1's actuaries include the user named "actuario".
            Assert.Contains(Lista(Json("/Oficialia/ObtenerActuarios", "idSala", 1)), u => (string)u["Usuario"] == "actuario");
            Assert.NotEmpty(Lista(Json("/Oficialia/ObtenerTipoNotificacion")));
            // The document of the agreement that has one is the seeded PDF under Acuerdos.
            Assert.Equal("Acuerdos/ACUERDO900.pdf", ((Dictionary<string, object>)Json("/Oficialia/ObtenerDocumentoAcuerdo", "idAcuerdo", AcuerdoConDocumento)["Objeto"])["RutaRemota"]);

            // The reply is checked only after the certification and syntheses below have been
            // made.
            var enviado = Json("/Oficialia/EnviarActuaria", "idAcuerdo", AcuerdoConDocumento, "FechaCert", hoy);
            // Objeto is the certification text for that date and user.
            var certificacion = (string)Json("/Oficialia/ObtenerCertificacion", "idAcuerdo", AcuerdoConDocumento, "FechaCertificacion", hoy, "idUsuario", idUsuario)["Objeto"];
            // Tipo de parte 1 with party 900 saves the actor's synthesis, read back below through
            // ObtenerActorExpediente.
            Json("/Oficialia/AgregarSintesisBoletin", "idAcuerdo", AcuerdoConDocumento, "idTipoParte", 1, "idParte", 900, "Sintesis", "Actor " + marca, "idUsuario", idUsuario);
            // Tipo de parte 2 with party 1 saves the authority's synthesis, read back through
            // ObtenerAutoridadExpediente.
            Json("/Oficialia/AgregarSintesisBoletin", "idAcuerdo", AcuerdoConDocumento, "idTipoParte", 2, "idParte", 1, "Sintesis", "Autoridad " + marca, "idUsuario", idUsuario);

            Assert.True((bool)enviado["Correcto"]);
            // The agreement is read again through Acuerdo, so the send date comes from the stored
            // row.
            Assert.NotNull(Acuerdo(AcuerdoConDocumento)["FechaEnvioActuario"]);
            // The certification shows today's date as dd/MM/yyyy along with seeded data: names, a
            // date, the sala and the case number.
            foreach (string texto in new[] { DateTime.Today.ToString("dd/MM/yyyy"), "Olga Oficial\u00eda", "09/05/2024", "Primera Sala", "900/2024/1a-I",
                                             "Luc\u00eda Acuerdos", "Director de Recaudaci\u00f3n" })
                Assert.Contains(texto, certificacion);
            Assert.Equal("Actor " + marca, Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", ExpedienteDeAcuerdos, "idAcuerdo", AcuerdoConDocumento)).Single()["SintesisActor"]);
            Assert.Equal("Autoridad " + marca, Lista(Json("/Oficialia/ObtenerAutoridadExpediente", "idExpediente", ExpedienteDeAcuerdos, "idAcuerdo", AcuerdoConDocumento)).Single()["SintesisAutoridad"]);
        }

        [Fact]
        public void UnAcuerdoSinDocumentoNoSeEnviaAActuaria()
        {
            // The agreement without a document is the one the send must refuse.
            var enviado = Json("/Oficialia/EnviarActuaria", "idAcuerdo", AcuerdoSinDocumento, "FechaCert", hoy);

            Assert.False((bool)enviado["Correcto"]);
            // The refusal leaves FechaEnvioActuario unset.
            Assert.Null(Acuerdo(AcuerdoSinDocumento)["FechaEnvioActuario"]);
        }

        [Fact]
        public void UnaSegundaSintesisDeLaMismaParteReemplazaALaPrimera()
        {
            // Both saves for the same party report success.
            foreach (string sintesis in new[] { "Primera " + marca, "Segunda " + marca })
                Assert.True((bool)Json("/Oficialia/AgregarSintesisBoletin", "idAcuerdo", AcuerdoSinDocumento, "idTipoParte", 1, "idParte", 900,
                                       "Sintesis", sintesis, "idUsuario", idUsuario)["Correcto"]);

            // Single proves the second synthesis took the place of the first instead of adding a
            // row next to it.
            var actor = Lista(Json("/Oficialia/ObtenerActorExpediente", "idExpediente", ExpedienteDeAcuerdos, "idAcuerdo", AcuerdoSinDocumento)).Single();
            Assert.Equal("Segunda " + marca, actor["SintesisActor"]);
        }

        /// <summary>
        /// Lists the agreements of the seeded filing and returns the one with the given id. Single
        /// throws if the id is not listed.
        /// </summary>
        private Dictionary<string, object> Acuerdo(int id)
        {
            return Lista(Json("/Oficialia/ObtenerAcuerdos", "idAnexo", PromocionDeAcuerdos)).Single(a => Entero(a["id"]) == id);
        }
    }
}
