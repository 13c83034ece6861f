using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Reexpediciones.Models;
using Classes;
using System.Data.SqlClient;
using System.Web.Configuration;
using Oware.Util;
using System.Configuration;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        /// <summary>
        /// Obtiene una lista de contenido que contiene informacion del tipo de documento
        /// </summary>
        /// <param name="id">Id del tipo de documento solicitado</param>
        /// <returns>Lista de tipos de documentos</returns>
        public List<TipoDocumentoCorrespondencia> GetTipoDocumentoCorrespondencia(int id = 0)
        {
            List<TipoDocumentoCorrespondencia> lstTipoDocumento;

            if (id == 0)
            { lstTipoDocumento = db.TipoDocumentoCorrespondencia.Select(t => t).ToList(); }

            else
            { lstTipoDocumento = db.TipoDocumentoCorrespondencia.Where(t => t.id == id).ToList(); }

            return lstTipoDocumento;
        }

        /// <summary>
        /// Obtiene una lista de contenido que contiene informacion de las areas
        /// </summary>
        /// <param name="id">Id del area solicitada</param>
        /// <returns>Lista de areas</returns>
        public List<Areas> GetAreas(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            List<Areas> lstAreas;

            if (id == 0)
            { lstAreas = db.Areas.Select(s => s).ToList(); }
            else
            { lstAreas = db.Areas.Where(s => s.id == id).ToList(); }

            return lstAreas;
        }

        public List<TipoNotificacion> GetTipoNotificacion()
        {
            List<TipoNotificacion> LTipoNotificacion = new List<TipoNotificacion>();
            LTipoNotificacion = db.TipoNotificacion.Select(tn => tn).ToList();

            return LTipoNotificacion;
        }

        /// <summary>
        /// Obtiene una lista con información de acuerdos y/o desahogos correspondientes a una promoción
        /// </summary>
        public List<csp_ListaAcuerdos_Result> GetAcuerdos(int? idAnexo)
        {
            return db.csp_ListaAcuerdos(idAnexo).ToList();
        }

        public DocumentoAcuerdo GetDocumentoAcuerdo(int id)
        {
            db.Configuration.ProxyCreationEnabled = false;

            return db.DocumentoAcuerdo.Where(da => da.idAcuerdo == id).FirstOrDefault();
        }

        /// <summary>
        /// Registrar envío de un expedientillo a la sala o envío de un Anexo a la sala.
        /// </summary>
        /// <param name="idExpediente"> Id de la tabla Expediente o de Promociones (Anexos)</param>
        /// <param name="fecha">Fecha en la que se enviar el expedientillo a sala</param>
        /// <param name="Etapa">
        /// Si la etapa es Correspondencia se hara un update a la tabla de Expediente de lo contrario se actualizara la tabla de Promociones(Anexos).
        /// </param>
        public bool EnviarSalaAnexo(int idExpediente, DateTime fecha, string Etapa)
        {
            bool respuesta = false;
            DateTime fechaIni = fecha.AddHours(-fecha.Hour);
            fechaIni = fechaIni.AddMinutes(-fechaIni.Minute);
            DateTime fechaFin = fecha.AddHours(23 - fecha.Hour);
            fechaFin = fechaFin.AddMinutes(59 - fechaFin.Minute);
            DateTime fechaActual = DateTime.Now;

            if (Etapa == "CORRESPONDENCIA")
            {
                Correspondencia correspondencia = db.Correspondencia.Where(c => c.id == idExpediente).FirstOrDefault();
                correspondencia.FechaEnvioSala = fechaActual;

            }
            else
            {
                List<Promociones> anexos = db.Promociones.Where(an => an.id == idExpediente).ToList();
                foreach (Promociones anexo in anexos)
                {
                    Promociones promocion = db.Promociones.Where(a => a.id == anexo.id).FirstOrDefault();
                    promocion.FechaEnvioSala = fechaActual;
                }
            }

            db.SaveChanges();
            respuesta = true;
            return respuesta;
        }

        /// <summary>
        /// Envía a la sala correspondiente todos los anexos o correspondencias 
        /// generadas por la oficialia de partes para el lote de trabajo del dia
        /// </summary>
        public bool EnviarSalaAnexosTodos(DateTime fecha)
        {
            bool respuesta = false;

            DateTime fechaIni = fecha.AddHours(-fecha.Hour);
            fechaIni = fechaIni.AddMinutes(-fechaIni.Minute);
            DateTime fechaFin = fecha.AddHours(23 - fecha.Hour);
            fechaFin = fechaFin.AddMinutes(59 - fechaFin.Minute);

            List<Promociones> anexos = db.Promociones
                .Where(an => an.FechaEnvioSala == null && (an.FechaAlta >= fechaIni && an.FechaAlta <= fechaFin)).ToList();
            DateTime fechaActual = DateTime.Now;
            foreach (Promociones anexo in anexos)
            {
                Promociones promocion = db.Promociones.Where(a => a.id == anexo.id).FirstOrDefault();
                promocion.FechaEnvioSala = fechaActual;
            }

            List<Correspondencia> lstCorresondencia = db.Correspondencia.Where(c => c.FechaEnvioSala == null && (c.FechaAlta >= fechaIni && c.FechaAlta <= fechaFin)).ToList();
            foreach (Correspondencia item in lstCorresondencia)
            {
                item.FechaEnvioSala = fechaActual;
            }

            db.SaveChanges();
            respuesta = true;
            return respuesta;
        }

        public bool EnviarAcuerdo(int idAcuerdo, DateTime FechaCert)
        {
            bool resultado = false;
            Acuerdo acuerdo = db.Acuerdo.Where(a => a.id == idAcuerdo).FirstOrDefault();

            if (acuerdo == null)
                return false;

            DocumentoAcuerdo docAcuerdo = db.DocumentoAcuerdo.Where(da => da.idAcuerdo == idAcuerdo).FirstOrDefault();

            if (docAcuerdo == null)
                return false;

            acuerdo.FechaEnvioActuario = DateTime.Now;

            try
            {
                db.SaveChanges();
                resultado = true;

            }
            catch (Exception)
            {
                resultado = false;
            }

            return resultado;
        }

        public bool AcumularExpediente(int idNumExpedienteP, int idNumExpedienteA, int idUsuario)
        {
            ExpedienteAcumulado expAcumulado = new ExpedienteAcumulado();

            bool resultado = false;

            try
            {
                Expediente expPrincipal = db.Expediente.Where(e => e.id == idNumExpedienteP).FirstOrDefault();
                Expediente expAccesorio = db.Expediente.Where(e => e.id == idNumExpedienteA).FirstOrDefault();

                expAcumulado.FechaAcumulado = DateTime.Now;
                expAcumulado.idNumExpediente = idNumExpedienteA;
                expAcumulado.idSalaDestino = expPrincipal.idSala;
                expAcumulado.idSalaOrigen = expAccesorio.idSala;
                expAcumulado.idUsuario = idUsuario;
                db.ExpedienteAcumulado.Add(expAcumulado);
                db.SaveChanges();

                expAccesorio.idExpedientePrincipal = idNumExpedienteP;
                expAccesorio.idSala = expPrincipal.idSala;
                expAccesorio.idMesa = expPrincipal.idMesa;
                db.SaveChanges();
                resultado = true;
            }
            catch (Exception ex)
            {
                resultado = false;
            }

            return resultado;
        }
    }
}
