/*
 * Provides the JSON actions and helpers for judgment records, the daily intake list report and
 * round-robin room assignment. Most JSON actions wrap their work in a Resultado. On success they
 * set Correcto and Objeto; on failure they set Correcto to false and store the exception and
 * usually its message. They return it through Json with GET allowed. Nearly all methods use the
 * controller's shared db context; GetTipoDoc opens its own. Both room-assignment methods read
 * every row of an assignment table to find the latest round, choose the lowest-numbered room not
 * yet used in it, and save a new row; asignarSalaPRA then creates an Expediente whose number comes
 * from FormarNumExediente.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using Reexpediciones.Models;
using Reexpediciones.Models.Oficialia;
using Oware.Util;
using Microsoft.Reporting.WebForms;
using System.IO;
using System.Collections.Generic;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Looks up the Acuerdo linked to promotion idPromocion, but only if that promotion's
        /// idEtapaProcesal equals idTipoSentencia, and returns its idUsuarioNotificacion.
        /// </summary>
        public ActionResult SentenciaturnadaActuaria(int idPromocion, int idTipoSentencia)
        {
            Resultado r = new Resultado();

            try
            {
                Expediente exp = (from e in db.Expediente
                                  join p in db.Promociones on e.id equals p.idNumExpediente
                                  where p.id == idPromocion
                                  select e).FirstOrDefault();

                Acuerdo acuerdo = (from ac in db.Acuerdo
                                   join pro in db.Promociones on ac.idPromocion equals pro.id
                                   where pro.id == idPromocion && pro.idEtapaProcesal == idTipoSentencia select ac).FirstOrDefault();

                // Correcto is set before the branch, so a missing Acuerdo counts as success with
                // Objeto 0 rather than as an error.
                r.Correcto = true;

                if (acuerdo != null)
                {
                    r.Objeto = acuerdo.idUsuarioNotificacion;
                }
                else
                {
                    r.Objeto = 0;
                }
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
                r.Mensaje = ex.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Filtering is done by the csp_SentenciaInterlocutoria stored procedure; the optional ids
        /// are passed through unchanged, null included.
        /// </summary>
        public ActionResult ObtenerSentenciasInterlocutorias(int resueltas, int idTipo, int? id = null, int? idPromocion = null, int? idProyectista = null, int? idSala = null)
        {
            Resultado r = new Resultado();
            try
            {
                // ToList runs the procedure inside the try, so database errors are caught here
                // rather than during JSON serialization.
                r.Objeto = db.csp_SentenciaInterlocutoria(resueltas, idTipo, id, idPromocion, idProyectista,idSala).ToList();
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
                r.Mensaje = ex.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerSentenciaInterlocutoria(int Promocion)
        {
            Resultado r = new Resultado();
            // Turning off proxy creation on the shared context makes the query return plain
            // entities that Json can serialize; the setting stays in effect for later queries on
            // the same context.
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                SentenciaInterlocutoria sentencia = (from s in db.SentenciaInterlocutoria
                                                     where s.idPromocion == Promocion
                                                     select s).FirstOrDefault();
                if (sentencia != null)
                {
                    // Clearing the Promociones navigation keeps the related promotion out of the
                    // serialized result.
                    sentencia.Promociones = null;
                }

                // Objeto is null when no record matches the promotion; Correcto is still true.
                r.Objeto = sentencia;
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }

            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Works the same way as ObtenerSentenciasInterlocutorias, but uses the
        /// csp_ListaAmparosIndirectos procedure.
        /// </summary>
        public ActionResult ObtenerAmparoIndirectos(int resueltas, int idTipo, int? id = null, int? idPromocion = null, int? idProyectista = null, int? idSala = null)
        {
            Resultado r = new Resultado();
            
            try
            {
                r.Objeto = db.csp_ListaAmparosIndirectos(resueltas, idTipo, id, idPromocion, idProyectista,idSala).ToList();
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Excepcion = ex;
                r.Mensaje = ex.Message;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerAmparoIndirecto(int idPromocion)
        {
            Resultado r = new Resultado();
            // Disabled for the same serialization reason as in ObtenerSentenciaInterlocutoria.
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                AmparoIndirecto amparo = (from a in db.AmparoIndirecto
                                          where a.idPromocion == idPromocion
                                          select a).FirstOrDefault();
                if (amparo != null)
                {
                    // Removes the related promotion from the JSON, as for interlocutory judgments.
                    amparo.Promociones = null;
                }
                r.Objeto = amparo;
                r.Correcto = true;
            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }

            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Saves the uploaded PDF to the SentenciasSS folder, then inserts the SentenciaSS row with
        /// audit fields and the file's relative path.
        /// </summary>
        public ActionResult GuardarSentenciaSS(SentenciaSS sentencia, Base64File archivo,int idUsuario)
        {
            Resultado r = new Resultado();
            try
            {
                //Se guarda la  Sentencia SS
                string ruta = Server.MapPath("~/SentenciasSS/");
                ValidarRuta(ruta);
                // The name is a 14-digit timestamp in the pattern ddMMyyyyhhmmss (hh is the
                // 12-hour clock) plus the file number with both kinds of slash turned into
                // underscores. For example, "15/3/1a" gives a name ending
                // "15_3_1a_SentenciaSS.pdf".
                var nombre = DateTime.Now.ToString("ddMMyyyyhhmmss") + sentencia.NumExpediente.ToString().Replace("/", "_").Replace("\\", "_") + "_SentenciaSS.pdf";
                // The file is written before the row is saved, so a failed SaveChanges leaves the
                // file on disk while Correcto comes back false.
                archivo.Guardar(ruta + "/" + nombre);
                sentencia.Activo = true;
                sentencia.FechaAlta = DateTime.Now;
                // The same idUsuario is recorded as both the drafter and the creating user.
                sentencia.idProyectista = idUsuario;
                sentencia.IdUsuarioAlta = idUsuario;
                // The path is stored relative to the application root, matching the folder mapped
                // above.
                sentencia.RutaArchivo = "SentenciasSS/" + nombre;
                this.db.SentenciaSS.Add(sentencia);
                this.db.SaveChanges();

                r.Correcto = true;

            }
            catch (Exception ex)
            {
                r.Correcto = false;
                r.Mensaje = ex.Message;
                r.Excepcion = ex;
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uses its own SentenciasEntities instance rather than the controller's context. An id of
        /// 0 returns every document type; any other id returns a list with that type, or an empty
        /// list if none matches.
        /// </summary>
        public List<Tipo_Documento> GetTipoDoc(int id = 0)
        {
            SentenciasEntities db = new SentenciasEntities();
            db.Configuration.ProxyCreationEnabled = false;
            List<Tipo_Documento> tipos = new List<Tipo_Documento>();
            if (id == 0)
            {
                tipos = db.Tipo_Documento.Select(t => t).ToList();
            }
            else
            {
                tipos = (from t in db.Tipo_Documento
                      where t.id == id
                      select t).ToList();
            }

            return tipos;

        }


        /// <summary>
        /// Sets the audit fields and then routes on idTipoSentencia. Type 4 is stored as an
        /// AmparoIndirecto through the conversion overload; every other type goes to
        /// GuardarSetenciaInterlocutoria. The Resultado from the chosen path is returned unchanged.
        /// </summary>
        public ActionResult GuardarInterlocutoria(SentenciaInterlocutoria sentencia, int idUsuario)
        {
            Resultado r = new Resultado();
            sentencia.Activo = true;
            sentencia.FechaAlta = DateTime.Now;
            sentencia.FechaEnvioProy = DateTime.Now;
            sentencia.IdUsuarioAlta = idUsuario;
            //Es Amparo indirecto: en este caso se debe guardar en otra tabla, de lo contrario se debe guadar en SentenciaInterlocutoria
            if (sentencia.idTipoSentencia == 4)
            {
                r = GuardarAmparoIndirecto(sentencia,idUsuario);
            }
            else
            {
                r = GuardarSetenciaInterlocutoria(sentencia);
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies the shared fields, including id, into a new AmparoIndirecto and sets fresh audit
        /// values. These replace the ones GuardarInterlocutoria already set. It then hands the
        /// entity to the overload that takes an AmparoIndirecto.
        /// </summary>
        public Resultado GuardarAmparoIndirecto(SentenciaInterlocutoria sentencia, int idUsuario)
        {
            Resultado r = new Resultado();
            AmparoIndirecto a = new AmparoIndirecto();
            a.FechaTermino = sentencia.FechaTermino;
            a.FechaTurno = sentencia.FechaTurno;
            a.id = sentencia.id;
            a.idPromocion = sentencia.idPromocion;
            a.idProyectista = sentencia.idProyectista;
            a.idTipoSentencia = sentencia.idTipoSentencia;
            a.idUsuarioSentencia = sentencia.idUsuarioSentencia;
            a.SentidoResolucion = sentencia.SentidoResolucion;
            a.FechaResolucion = sentencia.FechaResolucion;
            a.Activo = true;
            a.FechaAlta = DateTime.Now;
            a.FechaEnvioProy = DateTime.Now;
            a.IdUsuarioAlta = idUsuario;

            r = GuardarAmparoIndirecto(a);
            return r;
        }



        /// <summary>
        /// Returns true when every entry is saved and false on any exception. Each SaveChanges
        /// commits on its own, so entries saved before a failure stay in the database. An empty
        /// list returns true without writing anything.
        /// </summary>
        public bool AgregarNumeroOficio(List<LibroOficios> libros, int idAcuerdo)
        {
            bool r = false;
            try
            {
                Externos e = new Externos();
                foreach (var l in libros)
                {
                    // Each LibroOficios is saved before its Externos row so that l.id holds the
                    // key assigned on insert when it is copied to idOfficio.
                    this.db.LibroOficios.Add(l);
                    db.SaveChanges();

                    e.Activo = true;
                    e.Destinatario = l.Destinatario;
                    e.Direccion = l.Observaciones;
                    e.FechaAlta = DateTime.Now;
                    e.idAcuerdo = idAcuerdo;
                    e.idOficio = l.id;
                    e.IdUsuarioAlta = l.IdUsuarioAlta;
                    db.Externos.Add(e);
                    db.SaveChanges();
                }
                r = true;
            }
            catch (Exception)
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Maps each stored-procedure row field by field into a ListaDiaria, keeping input order;
        /// empty input yields an empty list.
        /// </summary>
        public List<ListaDiaria> GetListaDiaria(List<csp_Lista_Expedienteversion2_Result> rpt)
        {
            List<ListaDiaria> lista = new List<ListaDiaria>();
            ListaDiaria row = new ListaDiaria();

            foreach (csp_Lista_Expedienteversion2_Result item in rpt)
            {
                row.Actores = item.Actores;
                row.Autoridades = item.Autoridades;
                row.Consecutivo = item.Consecutivo;
                row.id = item.id;
                row.idSala = item.idSala;
                row.mesa = item.mesa;
                row.numExpediente = item.numExpediente;
                row.ActoImpugnado = item.ActoImpugnado;
                row.sala = item.sala;
                row.TipoDemanda = item.TipoDemanda;
                row.TotalAnexos = item.TotalAnexos;
                row.EtapaProcesal = item.EtapaProcesal;
                row.FechaRecepcion = item.FechaRecepcion;
                row.FechaEnvioSala = item.FechaEnvioSala;
                row.FechaSolicitud = item.FechaSolicitud;
                lista.Add(row);
                // A new instance is needed after each Add because the list holds references;
                // reusing one object would make every entry show the last row.
                row = new ListaDiaria();
            }

            return lista;
        }

        /// <summary>
        /// Runs the list procedure for Fecha and optionally applies the presidency filter. It then
        /// renders the rows through the rptListaDiaria RDLC as a PDF, writes it under ~/Listas/ and
        /// returns the file's relative path in Objeto.
        /// </summary>
        public ActionResult GenerarListaDiaria(DateTime Fecha, int idNumExpediente = 0, bool? Presidencia = false)
        {
            ReportViewer reporte = new ReportViewer();
            Resultado r = new Resultado();
            string mimeType = "";
            string encoding = "";
            string filenameExtension = "";
            string[] streamids = null;
            Warning[] warnings = null;
            byte[] content = null;


            try
            {
                db.Configuration.ProxyCreationEnabled = false;
                var rpt = db.csp_Lista_Expedienteversion2(null, Fecha).ToList();
                // Presidencia is nullable; comparing with true treats null the same as false.
                if(Presidencia == true)
                {
                    // The cutoff is 1 January of the server's current year, not of Fecha's year.
                    // Rows are kept only if their stage is 1 and both FechaSolicitud and
                    // FechaRecepcion are strictly after that midnight.
                    DateTime fechaComparacion = new DateTime(DateTime.Now.Year, 01, 01);
                    rpt = rpt.Where(s => s.idEtapaProcesal == 1 && s.FechaSolicitud > fechaComparacion && s.FechaRecepcion > fechaComparacion).ToList(); 
                
                }
              
                List<ListaDiaria> lista = GetListaDiaria(rpt);
                var ruta = "~/Listas/";


                #region Reporte RDLC
                //Carga rdlc's
                reporte.LocalReport.DataSources.Clear();

                reporte.LocalReport.ReportPath = "";
                reporte.LocalReport.ReportPath = Server.MapPath("~/Reportes/Oficialia/rptListaDiaria.rdlc");

                // "DsExpedientes" must match the dataset name declared in the RDLC; otherwise
                // LocalReport cannot bind the rows and rendering throws.
                ReportDataSource fuente = new ReportDataSource("DsExpedientes", lista);
                reporte.LocalReport.DataSources.Add(fuente);
                reporte.LocalReport.Refresh();

                content = null;
                // A null device info renders with the PDF defaults; the out values are required by
                // the signature but are not used afterwards.
                content = reporte.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension, out streamids, out warnings);

                // The file name comes from the server's short date with "/" replaced, so a pattern
                // like d/M/yyyy becomes d_M_yyyy. Running it again on the same day overwrites the
                // earlier file.
                string archivo = ruta + "Lista_" + DateTime.Now.ToShortDateString().Replace("/", "_") + ".pdf";
                System.IO.File.WriteAllBytes(Server.MapPath(archivo), content);
                // Dropping "~/" returns a path such as "Listas/Lista_….pdf", relative to the site
                // root.
                r.Objeto = archivo.Replace("~/", "");
                r.Correcto = true;
                #endregion Reporte RDLC

            }
            catch (Exception ex)
            {
                // Unlike the other actions, this catch sets no Mensaje; only Excepcion carries the
                // error.
                r.Correcto = false;
                r.Excepcion = ex;

            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Picks a room from 1 to 4 in rounds using AsignacionPRA and records the choice. It then
        /// creates and saves an Expediente with the next consecutive number for the act type and
        /// year, and returns the new expediente id. The desk (mesa) is always 0.
        /// </summary>
        public int asignarSalaPRA(int? idTipoActo, DateTime FechaRadicado)
        {
            AsignacionPRA asignacionPRA = new AsignacionPRA();
            Random rnd = new Random();
            int salaSeleccionada = 0;
            int idsala = 0;
            int mesa = 0;
            int vuelta = 0;
            int[] salas = new int[] { 1, 2, 3, 4 };

            // The whole assignment table is loaded into memory to find the latest round and the
            // rooms it already used.
            var ultimaAsignacion = db.AsignacionPRA.Select(a => a).ToList();

            //Si es la primera asignación, entonces
            if (ultimaAsignacion.Count == 0)
            {
                idsala = salas[0];
                vuelta = 1;
            }
            //Si ya existe, el archivo se toma para obtener la última vuelta
            else
            {
                // A round is treated as complete when its row count equals the four rooms. For
                // example, if round 3 has rows for rooms 1 and 2, it is still open, the remaining
                // set is {3, 4} and room 3 is chosen.
                vuelta = ultimaAsignacion.Max(m => m.Vuelta);
                int[] salasVuelta = ultimaAsignacion.Where(sx => sx.Vuelta == vuelta).Select(v => v.idSala).ToArray();
                //Comparar las vueltas
                //Si las vueltas son iguales 
                if (salas.Count() == salasVuelta.Count())
                {
                    //Si la última vuelta terminó, se comienza a asignar una nueva vuelta
                    vuelta++;
                    // A new round always starts again at room 1.
                    idsala = salas[0];

                }//En caso contrario(la vuelta no ha terminado)
                else
                {
                    foreach (var item in salasVuelta)
                    {
                        // Each pass removes one used room and re-reads the first remaining room,
                        // so after the loop idsala is the lowest room not yet used in the round.
                        salas = salas.Where(sa => sa != item).ToArray();
                        idsala = salas[0];
                    }
                }
            }

            asignacionPRA.idSala = idsala;
            asignacionPRA.Vuelta = vuelta;
            asignacionPRA.Mesa = mesa;
            asignacionPRA.FechaRegistro = DateTime.Now;
            db.AsignacionPRA.Add(asignacionPRA);
            // The assignment row is committed on its own before the expediente is created, so a
            // later failure leaves the assignment recorded.
            db.SaveChanges();
            Expediente exp = new Expediente();
            // The window runs from 00:00:01 on 1 January up to, but not including, 23:59:59 on 31
            // December of FechaRadicado's year.
            DateTime fechaI = new DateTime(FechaRadicado.Year, 1, 1, 0, 0, 1);
            DateTime fechaF = new DateTime(FechaRadicado.Year, 12, 31, 23, 59, 59);
            // Only expedientes with demand type 4 and the same act type count toward the
            // consecutive number.
            List<Expediente> expedientes = db.Expediente.Where(e => e.idTipoDemanda == 4 && e.idActoImpugnado == idTipoActo && e.FechaRadicacion >= fechaI && e.FechaRadicacion < fechaF).ToList();
            int ultimo= 1;
            int id = 0;

            if (expedientes.Count > 0)
            {
                // The next consecutive is the highest existing one plus 1. For example, a maximum
                // of 7 gives 8; with no matches it stays at 1.
                ultimo = expedientes.Max(z => z.Consecutivo) + 1;
            }
            var numexp = FormarNumExediente(idsala, mesa, idTipoActo, ultimo, FechaRadicado.Year);

            exp.FechaRadicacion = FechaRadicado;
            exp.Consecutivo = ultimo;
            exp.idMesa = mesa;
            exp.idSala = idsala;
            exp.numExpediente = numexp;
            exp.FechaAlta = DateTime.Now;


            db.Expediente.Add(exp);
            db.SaveChanges();

            // Entity Framework fills exp.id with the generated key during SaveChanges, so the new
            // id can be read here.
            id = exp.id;

            return id;
        }
        /// <summary>
        /// Builds the number as act prefix + consecutive + "/" + year + "/" + room + "a". For
        /// example, consecutive 8 in room 2 gives prefix, then "8/", the year, and "/2a". idMesa
        /// plays no part in the result.
        /// </summary>
        public string FormarNumExediente(int idSala, int idMesa, int? idTipoActo, int mexp, int anioRadicacion)
        {
            string anio = anioRadicacion.ToString();
            var numex = obtenerPrefijoActo(idTipoActo) + mexp.ToString() + "/" + anio + "/" + idSala.ToString() + "a";
            return numex;

        }

        /// <summary>
        /// Assigns rooms 1 to 4 in rounds using the Asignacion table and returns the chosen room.
        /// In even-numbered rounds the room set by the SalaPresidencia app setting is left out. The
        /// very first call records room 1 in round 1.
        /// </summary>
        public long asignarSala()
        {
            Asignacion asignacion = new Asignacion();
            Random rnd = new Random();
            long idsala = 0;
            long salaSeleccionada = 0;
            int vuelta = 0;
            long[] salas = new long[] { 1, 2, 3, 4 };
            var asignaciones = db.Asignacion.Select(a => a).ToList();
            //Si es la primera asignación, entonces
            if (asignaciones.Count == 0)
            {
                salaSeleccionada = salas[0];
                Asignacion a = new Asignacion();
                // The assignment row is saved with idExpediente 0, so here it is not tied to any
                // expediente.
                a.idExpediente = 0;
                a.idSala = int.Parse(salaSeleccionada.ToString());
                a.Vuelta = 1;
                db.Asignacion.Add(a);
                db.SaveChanges();
            }
            //Si ya existe, el archivo se toma para obtener la última vuelta
            else
            {

                vuelta = asignaciones.Max(m => m.Vuelta);
                // int.Parse throws if the setting is missing or not numeric, and there is no try
                // here, so the exception reaches the caller.
                int salaPresidencia = int.Parse(ConfigurationManager.AppSettings.Get("SalaPresidencia"));
                //Si es par la vuelta, la sala de presidencia debe quedar fuera de la asignación
                if (vuelta % 2 == 0)
                {
                    salas = salas.Where(sa => sa != salaPresidencia).ToArray();
                }

                // Whether the round is complete depends on its parity. An odd round is complete
                // after four rows, an even round after three, provided the presidency room is one
                // of 1 to 4.
                int[] salasVuelta = asignaciones.Where(sx => sx.Vuelta == vuelta).Select(v => v.idSala).ToArray();


                //Comparar las vueltas
                //Si las vueltas son iguales 
                if (salas.Count() == salasVuelta.Count())
                {
                    //Si la última vuelta terminó, se comienza a asignar una nueva vuelta, con todas las salas
                    vuelta++;
                    // The new round starts from all four rooms, and the parity rule is applied
                    // again. For example, after round 1 fills, round 2 is even and drops the
                    // presidency room.
                    salas = new long[] { 1, 2, 3, 4 };
                    if (vuelta % 2 == 0)
                    {
                        salas = salas.Where(sa => sa != salaPresidencia).ToArray();
                    }

                }//En caso contrario(la vuelta no ha terminado)
                else
                {
                    foreach (var item in salasVuelta)
                    {
                        salas = salas.Where(sa => sa != item).ToArray();
                    }
                }

                // The rooms stay in ascending order, so this takes the lowest allowed room not yet
                // used in the round.
                salaSeleccionada = salas[0];

                Asignacion asigna = new Asignacion();
                asigna.idExpediente = 0;
                // The long room number is turned into the int column by parsing its text.
                asigna.idSala = int.Parse(salaSeleccionada.ToString());
                asigna.Vuelta = vuelta;
                db.Asignacion.Add(asigna);
                db.SaveChanges();
            }
            idsala = salaSeleccionada;
            return idsala;
        }
    }
}
