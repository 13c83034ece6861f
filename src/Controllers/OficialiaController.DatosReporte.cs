/*
 * Records that a room has received a sentence, lists the annex stages of a case file, and builds
 * PDF acknowledgements, working through the controller's shared `db` context. The many `Get…`
 * methods copy stored-procedure result rows field by field into the report model classes, so that
 * the lists can serve as report data sources. `GenerarAcuseCorrespondencia` shows the full
 * reporting path: it runs a procedure, maps the rows, renders an RDLC file to PDF, saves the PDF
 * under `~/Acuses/`, and returns the relative path. Every action answers with a `Resultado`
 * serialized as JSON and allows GET requests. Two of the actions turn off proxy creation on `db`,
 * and that setting stays in force for later queries on the same context instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Oware.Util;
using Microsoft.Reporting.WebForms;
using System.IO;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Stamps the sentence-receipt date and the receiving user on the first-instance record of
        /// case file `idExpdiente`, and reports the outcome in `Resultado.Correcto`.
        /// </summary>
        public ActionResult RecibirSentenciaSala(int idExpdiente, int idUsuario)
        {
            Resultado resultado = new Resultado();
            try
            {
                // The inner join keeps only `Primera_Instancia` rows whose `idExpediente` matches
                // the case file's id, so `primera` is null when the case file has no
                // first-instance record. `FirstOrDefault` takes one row when several exist.
                var primera = db.Expediente.Join(db.Primera_Instancia, e => e.id, p => p.idExpediente, (e, p) => new { e, p }).Where(ep => ep.e.id == idExpdiente).Select(ep => ep.p).FirstOrDefault();
                // When no first-instance row exists, nothing is written, and the caller gets
                // `Correcto` false with an explanatory message.
                if (primera == null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El expediente no sentencia";
                }
                else
                {
                    // `DateTime.Now` is the server's local clock, so the stored receipt time
                    // follows the server's time zone.
                    primera.FechaReciboSalaU = DateTime.Now;
                    primera.UsuarioReciboSalaU = idUsuario;
                    // `SaveChanges` persists both fields in one call. If it throws, for example on
                    // a missing user key, the catch below returns the exception message and
                    // nothing is reported as received.
                    db.SaveChanges();
                    resultado.Correcto = true;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a failed query or save, is turned into a `Correcto` false
                // result instead of an HTTP error, so clients must check `Correcto`.
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns the annex-stage rows of a case file from `csp_AnexosEtapa`. For `idSala` 5 only,
        /// the rows are trimmed to those received on or after a cutoff date.
        /// </summary>
        public ActionResult ObtenerEtapas(int idExpediente, int idSala)
        {
            Resultado resultado = new Resultado();
            // With proxy creation off, objects materialized afterward through this context are
            // plain instances. The setting persists for the rest of this context's lifetime.
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                // Only the case-file id is passed, and the other three procedure parameters are
                // sent as null.
                List<csp_AnexosEtapa_Result> AnexosEtapa = db.csp_AnexosEtapa(idExpediente, null, null, null).ToList();
                // The trimming applies only to room 5 and only when the procedure returned at
                // least one row, which keeps the `[0]` index below in range.
                if ((AnexosEtapa.Count > 0) && idSala == 5)
                {
                    // The cutoff starts as the first row's `Fecha_impugando`, and a stage-12 row,
                    // when present, replaces it.
                    DateTime? Fecha = AnexosEtapa[0].Fecha_impugando;
                    // Only the first row with `idEtapaP` 12 is used. If several exist, the cutoff
                    // comes from whichever the procedure returned first.
                    var sentencia = AnexosEtapa.Where(l => l.idEtapaP == 12).FirstOrDefault();
                    if (sentencia != null)
                    {
                        Fecha = sentencia.FechaRecepcion;
                    }
                    // Filtering depends on the first row's `Fecha_impugando`, not on the cutoff
                    // itself. Without that date, every row is returned even when a stage-12 row
                    // exists.
                    if (AnexosEtapa[0].Fecha_impugando.HasValue)
                    {
                        // Example: if rows were received on days 1, 5 and 9 and the stage-12 row
                        // is the day-5 one, days 5 and 9 are kept. Rows with a null
                        // `FechaRecepcion` fail the lifted `>=` and are dropped.
                        AnexosEtapa = AnexosEtapa.Where(l => l.FechaRecepcion >= Fecha).ToList();
                    }
                }
                // The list is returned as is, in the order the procedure produced it. An empty
                // list is still a success.
                resultado.Objeto = AnexosEtapa;
                resultado.Correcto = true;
            }
            catch (Exception e)
            {
                // This failure path sets only `Excepcion` and leaves `Mensaje` unset.
                resultado.Correcto = false;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Copies each unexecuted-notebook row into a new `rpt_CuadInej` and keeps the input order.
        /// An empty input gives an empty list, and a null input throws on the `foreach`.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadInej> GetCuaderno(List<csp_ListaCuadernoInejecucion_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadInej> reporte = new List<Models.Oficialia.rpt_CuadInej>();
            Models.Oficialia.rpt_CuadInej res = new Models.Oficialia.rpt_CuadInej();
            // This copy-then-renew loop is the pattern shared by every mapper below. Each row's
            // fields are written into the current `res`, which is added to the list before a new
            // instance is created.
            foreach (csp_ListaCuadernoInejecucion_Result core in rpt)
            {
                res.Acto = core.Acto;
                res.Actores = core.Actores;
                res.Autoridades = core.Autoridades;
                res.Descripcion = core.Descripcion;
                res.FechaInicio = core.FechaInicio;
                res.idCuaderno = core.idCuaderno;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                res.NumOficio = core.NumOficio;
                res.Sala = core.Sala;

                // The list stores a reference, so the object added here must not be written to
                // again.
                reporte.Add(res);
                // A new instance for the next row is what keeps list entries distinct. Without it,
                // every entry would point to one object holding the last row's values.
                res = new Models.Oficialia.rpt_CuadInej();
            }


            return reporte;
        }
        /// <summary>
        /// Same mapping as `GetCuaderno`, targeting `rpt_CuadEjec`, and it also copies
        /// `NumOficioUni`.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadEjec> GetCuadernoEjecucion(List<csp_ListaCuadernoEjecucion_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadEjec> reporte = new List<Models.Oficialia.rpt_CuadEjec>();
            Models.Oficialia.rpt_CuadEjec res = new Models.Oficialia.rpt_CuadEjec();
            foreach (csp_ListaCuadernoEjecucion_Result core in rpt)
            {
                res.Acto = core.Acto;
                res.Actores = core.Actores;
                res.Autoridades = core.Autoridades;
                res.Descripcion = core.Descripcion;
                res.FechaInicio = core.FechaInicio;
                res.idCuaderno = core.idCuaderno;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                res.NumOficio = core.NumOficio;
                res.Sala = core.Sala;
                // `NumOficioUni` is the one field this mapper adds over the unexecuted-notebook
                // mapping.
                res.NumOficioUni = core.NumOficioUni;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadEjec();
            }


            return reporte;
        }
        /// <summary>
        /// Reuses `rpt_CuadEjec` for accumulation notebooks, so one report model serves several
        /// notebook kinds.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadEjec> GetCuadernoAcumulacion(List<csp_ListaCuadernoAcumulacion_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadEjec> reporte = new List<Models.Oficialia.rpt_CuadEjec>();
            Models.Oficialia.rpt_CuadEjec res = new Models.Oficialia.rpt_CuadEjec();
            foreach (csp_ListaCuadernoAcumulacion_Result core in rpt)
            {
                res.Acto = core.Acto;
                res.Actores = core.Actores;
                res.Autoridades = core.Autoridades;
                res.Descripcion = core.Descripcion;
                res.FechaInicio = core.FechaInicio;
                res.idCuaderno = core.idCuaderno;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                // `NumOficio` and `NumOficioUni` are not copied here, so those fields keep their
                // default values in this report.
                res.Sala = core.Sala;

                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadEjec();
            }


            return reporte;
        }
        /// <summary>
        /// Maps incident-notification notebooks onto `rpt_CuadEjec`, placing each row's
        /// `Incidentista` in the `NumOficioUni` slot.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadEjec> GetCuadernoIncNotif(List<csp_ListaCuadernoIncidenteNotif_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadEjec> reporte = new List<Models.Oficialia.rpt_CuadEjec>();
            Models.Oficialia.rpt_CuadEjec res = new Models.Oficialia.rpt_CuadEjec();
            foreach (csp_ListaCuadernoIncidenteNotif_Result core in rpt)
            {
                res.Acto = core.Acto;
                res.Actores = core.Actores;
                res.Autoridades = core.Autoridades;
                res.Descripcion = core.Descripcion;
                res.FechaInicio = core.FechaInicio;
                res.idCuaderno = core.idCuaderno;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                // The incidentist value travels in `NumOficioUni` because `rpt_CuadEjec` is the
                // shared target type, and any report bound to it reads it from that field.
                res.NumOficioUni = core.Incidentista;
                res.Sala = core.Sala;

                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadEjec();
            }


            return reporte;
        }
        /// <summary>
        /// Maps interruption-incident notebooks onto `rpt_CuadEjec`, leaving `NumOficio` and
        /// `NumOficioUni` at their defaults.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadEjec> GetCuadernoIncInter(List<csp_ListaCuadernoIncInterrup_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadEjec> reporte = new List<Models.Oficialia.rpt_CuadEjec>();
            Models.Oficialia.rpt_CuadEjec res = new Models.Oficialia.rpt_CuadEjec();
            foreach (csp_ListaCuadernoIncInterrup_Result core in rpt)
            {
                res.Acto = core.Acto;
                res.Actores = core.Actores;
                res.Autoridades = core.Autoridades;
                res.Descripcion = core.Descripcion;
                res.FechaInicio = core.FechaInicio;
                res.idCuaderno = core.idCuaderno;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                res.Sala = core.Sala;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadEjec();
            }


            return reporte;
        }
        /// <summary>
        /// Builds the case-file acknowledgement rows, one `rpt_expediente` per procedure row, with
        /// fields copied unchanged.
        /// </summary>
        public List<Models.Oficialia.rpt_expediente> GetExpediente(List<csp_rpt_AcuseExpediente_Result> rpt)
        {

            List<Models.Oficialia.rpt_expediente> reporte = new List<Models.Oficialia.rpt_expediente>();
            Models.Oficialia.rpt_expediente res = new Models.Oficialia.rpt_expediente();
            foreach (csp_rpt_AcuseExpediente_Result core in rpt)
            {
                res.ActoImpugnado = core.ActoImpugnado;
                res.Area = core.Area;
                res.concepto = core.concepto;
                res.Consecutivo = core.Consecutivo;
                res.Copias = core.Copias;
                res.FechaRadicacion = core.FechaRadicacion;
                res.magistrado = core.magistrado;
                res.Materia = core.Materia;
                res.numExpediente = core.numExpediente;
                res.observaciones = core.observaciones;
                res.Procedencia = core.Procedencia;
                res.TipoDemanda = core.TipoDemanda;
                res.DocumentosOriginal = core.DocumentosOriginal;
                res.TOCA = core.TOCA;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_expediente();
            }


            return reporte;
        }
        /// <summary>
        /// Builds the per-stage annex rows for an acknowledgement, keeping `idEtapaP` and `idAnexo`
        /// so that report grouping by stage and annex stays possible.
        /// </summary>
        public List<Models.Oficialia.rpt_Anexo> GetAnexo(List<csp_rpt_AcuseAnexos_Etapa_Result> rpt)
        {

            List<Models.Oficialia.rpt_Anexo> reporte = new List<Models.Oficialia.rpt_Anexo>();
            Models.Oficialia.rpt_Anexo res = new Models.Oficialia.rpt_Anexo();
            foreach (csp_rpt_AcuseAnexos_Etapa_Result core in rpt)
            {
                res.Cantidad = core.Cantidad;
                res.Etapa = core.Etapa;
                res.Fecha = core.Fecha;
                res.idEtapaP = core.idEtapaP;
                res.numero = core.numero;
                res.Observaciones = core.Observaciones;
                res.Presento = core.Presento;
                res.TipoAnexo = core.TipoAnexo;
                res.FechaRecepcion = core.FechaRecepcion;
                res.idAnexo = core.idAnexo;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_Anexo();
            }


            return reporte;
        }
        /// <summary>
        /// Maps third-party rows, keeping `idExpediente` so that each row can be related to its
        /// case file in the report.
        /// </summary>
        public List<Models.Oficialia.rpt_Terceros> GetTercero(List<csp_rpt_AcuseTerceros_Result> rpt)
        {
            List<Models.Oficialia.rpt_Terceros> reporte = new List<Models.Oficialia.rpt_Terceros>();
            Models.Oficialia.rpt_Terceros res = new Models.Oficialia.rpt_Terceros();
            foreach (csp_rpt_AcuseTerceros_Result core in rpt)
            {
                res.idExpediente = core.idExpediente;
                res.Tercero = core.Tercero;
                res.TipoPersona = core.TipoPersona;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_Terceros();
            }
            return reporte;
        }
        /// <summary>
        /// Maps plaintiff rows, carrying `idExpediente` and the person type alongside the name.
        /// </summary>
        public List<Models.Oficialia.rpt_Actor> GetActor(List<csp_rpt_AcuseActores_Result> rpt)
        {

            List<Models.Oficialia.rpt_Actor> reporte = new List<Models.Oficialia.rpt_Actor>();
            Models.Oficialia.rpt_Actor res = new Models.Oficialia.rpt_Actor();
            foreach (csp_rpt_AcuseActores_Result core in rpt)
            {
                res.Actor = core.Actor;
                res.idExpediente = core.idExpediente;
                res.TipoPersona = core.TipoPersona;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_Actor();
            }


            return reporte;
        }
        /// <summary>
        /// Maps authority rows, with the authority name, its dependency and the case-file id.
        /// </summary>
        public List<Models.Oficialia.rpt_Autoridad> GetAutoridad(List<csp_rpt_AcuseAutoridades_Result> rpt)
        {

            List<Models.Oficialia.rpt_Autoridad> reporte = new List<Models.Oficialia.rpt_Autoridad>();
            Models.Oficialia.rpt_Autoridad res = new Models.Oficialia.rpt_Autoridad();
            foreach (csp_rpt_AcuseAutoridades_Result core in rpt)
            {
                res.Autoridad = core.Autoridad;
                res.Dependencia = core.Dependencia;
                res.idExpediente = core.idExpediente;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_Autoridad();
            }


            return reporte;
        }
        /// <summary>
        /// Maps annex rows belonging to an exhorto acknowledgement.
        /// </summary>
        public List<Models.Oficialia.rpt_AnexosExhorto> GetrptAnexoExhorto(List<csp_rpt_AcuseAnexos_Exhorto_Result> rpt)
        {

            List<Models.Oficialia.rpt_AnexosExhorto> reporte = new List<Models.Oficialia.rpt_AnexosExhorto>();
            Models.Oficialia.rpt_AnexosExhorto res = new Models.Oficialia.rpt_AnexosExhorto();
            foreach (csp_rpt_AcuseAnexos_Exhorto_Result core in rpt)
            {
                res.Anexo = core.Anexo;
                res.Cantidad = core.Cantidad;
                res.Copias = core.Copias;
                res.FechaAnexo = core.FechaAnexo;
                res.numero = core.numero;
                res.Observaciones = core.Observaciones;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_AnexosExhorto();
            }


            return reporte;
        }
        /// <summary>
        /// Maps exhorto header rows for the acknowledgement report, one output object per procedure
        /// row.
        /// </summary>
        public List<Models.Oficialia.rpt_Exhorto> GetrptExhorto(List<csp_rpt_AcuseExhorto_Result> rpt)
        {

            List<Models.Oficialia.rpt_Exhorto> reporte = new List<Models.Oficialia.rpt_Exhorto>();
            Models.Oficialia.rpt_Exhorto res = new Models.Oficialia.rpt_Exhorto();
            foreach (csp_rpt_AcuseExhorto_Result core in rpt)
            {
                res.Actor = core.Actor;
                res.Consecutivo = core.Consecutivo;
                res.CopiasOriginal = core.CopiasOriginal;
                res.dirigido = core.dirigido;
                res.Fecha = core.Fecha;
                res.idExhorto = core.idExhorto;
                res.LugarProcedencia = core.LugarProcedencia;
                res.NoJuicio = core.NoJuicio;
                res.Observaciones = core.Observaciones;
                res.Procedencia = core.Procedencia;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_Exhorto();
            }


            return reporte;
        }
        /// <summary>
        /// Maps background-notebook rows, including the sentence date and the linked first-instance
        /// and promotion ids.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadAnte> GetrptCuadAnte(List<csp_ListaCuadernoAntecedentes_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadAnte> reporte = new List<Models.Oficialia.rpt_CuadAnte>();
            Models.Oficialia.rpt_CuadAnte res = new Models.Oficialia.rpt_CuadAnte();
            foreach (csp_ListaCuadernoAntecedentes_Result core in rpt)
            {
                res.FechaSentencia = core.FechaSentencia;
                res.idCuaderno = core.idCuaderno;
                res.idExpediente = core.idExpediente;
                res.idPrimera = core.idPrimera;
                res.idPromocion = core.idPromocion;
                res.idSala = core.idSala;
                res.NumCuaderno = core.NumCuaderno;
                res.numExpediente = core.numExpediente;
                res.Observaciones = core.Observaciones;
                res.Parte = core.Parte;
                res.Sala = core.Sala;
                res.TOCAS = core.TOCAS;
                res.FechaInicio = core.FechaInicio;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadAnte();
            }
            return reporte;
        }
        /// <summary>
        /// Maps direct-amparo notebook rows, including the rapporteur magistrate and rapporteur
        /// room.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadAmpDir> GetCuadAmpDir(List<csp_ListaCuadernoAmparoDirecto_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadAmpDir> reporte = new List<Models.Oficialia.rpt_CuadAmpDir>();
            Models.Oficialia.rpt_CuadAmpDir res = new Models.Oficialia.rpt_CuadAmpDir();
            foreach (csp_ListaCuadernoAmparoDirecto_Result core in rpt)
            {
                res.Asunto = core.Asunto;
                res.FechaInicio = core.FechaInicio;
                res.FechaSentencia = core.FechaSentencia;
                res.idCuaderno = core.idCuaderno;
                res.idExpediente = core.idExpediente;
                res.idPrimera = core.idPrimera;
                res.idPromocion = core.idPromocion;
                res.idSala = core.idSala;
                res.MagistradoPonente = core.MagistradoPonente;
                res.numExpediente = core.numExpediente;
                res.NumJuicioAmparo = core.NumJuicioAmparo;
                res.Observaciones = core.Observaciones;
                res.Parte = core.Parte;
                res.Sala = core.Sala;
                res.SalaPonente = core.SalaPonente;
                res.TOCAS = core.TOCAS;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadAmpDir();
            }


            return reporte;
        }
        /// <summary>
        /// Maps indirect-amparo notebook rows, copying only the fields set below.
        /// </summary>
        public List<Models.Oficialia.rpt_CuadAmpInd> GetCuadAmpInd(List<csp_ListaCuadernoAmparoIndirecto_Result> rpt)
        {

            List<Models.Oficialia.rpt_CuadAmpInd> reporte = new List<Models.Oficialia.rpt_CuadAmpInd>();
            Models.Oficialia.rpt_CuadAmpInd res = new Models.Oficialia.rpt_CuadAmpInd();
            foreach (csp_ListaCuadernoAmparoIndirecto_Result core in rpt)
            {
                res.Asunto = core.Asunto;
                res.FechaInicio = core.FechaInicio;

                res.idCuaderno = core.idCuaderno;
                res.idExpediente = core.idExpediente;

                res.idPromocion = core.idPromocion;
                res.idSala = core.idSala;
                res.Magistrado = core.Magistrado;
                res.numExpediente = core.numExpediente;
                res.NumJuicioAmparo = core.NumJuicioAmparo;
                res.Observaciones = core.Observaciones;
                res.Parte = core.Parte;
                res.Sala = core.Sala;

                reporte.Add(res);
                res = new Models.Oficialia.rpt_CuadAmpInd();
            }


            return reporte;
        }
        /// <summary>
        /// Maps correspondence rows into `Models.Criterios.rpt_AcuseCorrespondencia`, the data
        /// source type used by `GenerarAcuseCorrespondencia`.
        /// </summary>
        public List<Models.Criterios.rpt_AcuseCorrespondencia> GetrptAcuseCorrespondencia(List<csp_rpt_AcuseCorrespondencia_Result> rpt)
        {

            List<Models.Criterios.rpt_AcuseCorrespondencia> reporte = new List<Models.Criterios.rpt_AcuseCorrespondencia>();
            Models.Criterios.rpt_AcuseCorrespondencia res = new Models.Criterios.rpt_AcuseCorrespondencia();
            foreach (csp_rpt_AcuseCorrespondencia_Result core in rpt)
            {
                res.concepto = core.concepto;
                res.Descripcion = core.Descripcion;
                res.destinatario = core.destinatario;
                res.fecha = core.fecha;
                res.id = core.id;
                res.Nombre = core.Nombre;
                res.Observaciones = core.Observaciones;
                res.remitente = core.remitente;
                res.NumOficio = core.NumOficio;
                reporte.Add(res);
                res = new Models.Criterios.rpt_AcuseCorrespondencia();
            }
            return reporte;
        }
        /// <summary>
        /// Maps rows of `csp_rpt_AcuseAutoridadSustanciadora_Result` into
        /// `rpt_AutoridadSustanciadora`, each holding a case-file id and a name.
        /// </summary>
        public List<Models.Oficialia.rpt_AutoridadSustanciadora> GetrptAcuseAutoridadSustanciadora(List<csp_rpt_AcuseAutoridadSustanciadora_Result> rpt)
        {

            Models.Oficialia.rpt_AutoridadSustanciadora res = new Models.Oficialia.rpt_AutoridadSustanciadora();
            List<Models.Oficialia.rpt_AutoridadSustanciadora> reporte = new List<Models.Oficialia.rpt_AutoridadSustanciadora>();
            foreach (csp_rpt_AcuseAutoridadSustanciadora_Result core in rpt)
            {
                res.idExpediente = core.idExpediente;
                res.Nombre = core.Nombre;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_AutoridadSustanciadora();
            }
            return reporte;
        }
        /// <summary>
        /// Maps rows of `csp_rpt_AcusePresuntoResponsable_Result` into `rpt_PresuntoResponsable`
        /// with the same two fields as the mapper above.
        /// </summary>
        public List<Models.Oficialia.rpt_PresuntoResponsable> GetrptPresuntoResponasble(List<csp_rpt_AcusePresuntoResponsable_Result> rpt)
        {
            Models.Oficialia.rpt_PresuntoResponsable res = new Models.Oficialia.rpt_PresuntoResponsable();
            List<Models.Oficialia.rpt_PresuntoResponsable> reporte = new List<Models.Oficialia.rpt_PresuntoResponsable>();
            foreach (csp_rpt_AcusePresuntoResponsable_Result core in rpt)
            {
                res.idExpediente = core.idExpediente;
                res.Nombre = core.Nombre;
                reporte.Add(res);
                res = new Models.Oficialia.rpt_PresuntoResponsable();
            }
            return reporte;
        }
        /// <summary>
        /// Renders the correspondence acknowledgement as a PDF, writes it to disk, and returns its
        /// site-relative path in `Resultado.Objeto`.
        /// </summary>
        public ActionResult GenerarAcuseCorrespondencia(int idCorrespondencia)
        {
            // Proxy creation is switched off before the procedure runs, and the setting stays on
            // the shared context afterward.
            db.Configuration.ProxyCreationEnabled = false;
            ReportViewer report = new ReportViewer();
            Resultado resultado = new Resultado();
            string mimeType;
            string encoding;
            string fileNameExtension;
            string[] streamids;
            Warning[] warnings;


            try
            {
                // The procedure's rows are materialized with `ToList` before report setup, so any
                // database error is raised inside the try block.
                List<csp_rpt_AcuseCorrespondencia_Result> rpt = db.csp_rpt_AcuseCorrespondencia(idCorrespondencia).ToList();

                string repo = "~/Acuses/";


                // Clearing the data sources ensures that only the dataset added below is bound
                // when the report renders.
                report.LocalReport.DataSources.Clear();
                report.LocalReport.ReportPath = "";
                report.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptAcuseCorrespondencia.rdlc");
                // The name `DSCorrespondencia` must match the dataset name defined in the RDLC
                // file, otherwise rendering fails because that dataset has no data.
                ReportDataSource datasource = new ReportDataSource("DSCorrespondencia", GetrptAcuseCorrespondencia(rpt));
                report.LocalReport.DataSources.Add(datasource);
                // Refreshes the local report after binding and before rendering.
                report.LocalReport.Refresh();

                byte[] streamBytes = null;
                // Passing null as device info renders PDF with default settings. The MIME type,
                // encoding, extension, stream ids and warnings returned through the `out`
                // parameters are not used further.
                streamBytes = report.LocalReport.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streamids, out warnings);



                // Example: `idCorrespondencia` 42 gives `~/Acuses/CORRESPONDENCIA42.pdf`. The name
                // depends only on the id, so rendering the same correspondence again reuses the
                // same file name.
                string documentToSave = repo + "CORRESPONDENCIA" + idCorrespondencia.ToString().Replace("/", "_") + ".pdf";
                // `WriteAllBytes` replaces any existing file with that name. If the `Acuses`
                // folder does not exist, the exception is caught below and the result is
                // `Correcto` false.
                System.IO.File.WriteAllBytes(Server.MapPath(documentToSave), streamBytes);


                // Stripping `~/` gives a path relative to the application root, such as
                // `Acuses/CORRESPONDENCIA42.pdf`, that the client can request directly.
                resultado.Objeto = documentToSave.Replace("~/", "");
                resultado.Correcto = true;
            }
            catch (Exception ex)
            {
                // A failure at any step, whether the query, report loading, rendering or writing
                // the file, returns `Correcto` false with the exception, and no path is returned.
                resultado.Correcto = false;
                resultado.Excepcion = ex;
            }


            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

    }
}
