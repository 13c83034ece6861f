using System;
using System.Linq;
using System.Web.Mvc;
using Oware.Util;
using Reexpediciones.Models;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : Controller
    {
        #region CuadernosInterior
        public ActionResult GuardarCuadernoInejecucion(CuadernoInejecucion cuaderno, int idusuario)
        {
            Resultado a = new Resultado();
            try  
            {
                a.Objeto = AgregarCuadernoInejecucion(cuaderno, idusuario);
                a.Correcto = true;
                LibroOficios oficio = new LibroOficios(); 
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE INEJECUCIÓN"; 
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente; 
                oficio.FechaAcuerdo = cuaderno.FechaInicio; 
                oficio.FechaAlta = DateTime.Now; 
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idusuario).FirstOrDefault().idArea.ToString()); 
                oficio.IdUsuarioAlta = idusuario; 
                oficio.NumOficio = cuaderno.NumOficio; 
                oficio.Observaciones = cuaderno.Descripcion; 
                AgregarOficio(oficio);
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarCuadernoEjecucion(CuadernoEjecucion cuaderno, int idUsuario)
        {
            Resultado a = new Resultado();
            try
            {
                a.Objeto = AgregarCuadernoEjecucion(cuaderno, idUsuario);
                a.Correcto = true;
                LibroOficios oficio = new LibroOficios();
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE EJECUCIÓN";
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente;
                oficio.FechaAcuerdo = cuaderno.FechaInicio;
                oficio.FechaAlta = DateTime.Now;
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault().idArea.ToString());
                oficio.IdUsuarioAlta = idUsuario;
                oficio.NumOficio = cuaderno.NumOficio;
                oficio.Observaciones = cuaderno.Descripcion;
                AgregarOficio(oficio);
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarCuadernoAcumulacion(CuadernoAcumulacion cuaderno, int idUsuario)
        {
            Resultado a = new Resultado();
            try
            {
                a.Objeto = AgregarCuadernoAcumulacion(cuaderno, idUsuario);
                a.Correcto = true;
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet); 
        }

        public ActionResult GuardarCuadernoIncidenteNotif(CuadernoIncidenteNotif cuaderno, int idUsuario)
        {
            Resultado a = new Resultado();
            try
            {
                a.Objeto = AgregarCuadernoIncidenteNotif(cuaderno, idUsuario);
                a.Correcto = true;
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GuardarCuadernoIncidenteInter(CuadernoIncidenteInterrup cuaderno, int idUsuario)
        {
            Resultado a = new Resultado();
            try
            {
                a.Objeto = AgregarCuadernoIncidenteInter(cuaderno, idUsuario);
                a.Correcto = true;
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        #endregion

        public ActionResult ObtenerTipoPersona(int id)
        {
            Resultado a = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var tipoPersona = GetTipoPersona(id);
            if (tipoPersona == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = tipoPersona;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAdministracionPublica(int id)
        {
            Resultado a = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var administracionPublica = GetAdministracionPublica(id);
            if (administracionPublica == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = administracionPublica;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerDependencia(int idAdministracion, int id)
        {
            Resultado a = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            var dependencia = GetDependencia(idAdministracion, id);
            if (dependencia == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = dependencia;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAutoridad(int idDependencia, int id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var autoridad = GetAutoridad(idDependencia, id);
            if (autoridad == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = autoridad;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTipoDemandaMateria(int idMateria)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var tipoDemanda = GetTipoDemandaMateria(idMateria);
            if (tipoDemanda == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = tipoDemanda;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTipoDemanda(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var tipoDemanda = GetTipoDemanda(id);
            if (tipoDemanda == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = tipoDemanda;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerMateriaActo(int Acto)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            int? materia = GetMateriaActo(Acto);
            if (materia == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = materia;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }


        public ActionResult ObtenerMateria(int idTipo, int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var materia = GetMateria(idTipo, id);
            if (materia == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = materia;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerActoImpugnado(int idMateria, int id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var acto = GetActoImpugnado(idMateria, id);
            if (acto == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = acto;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerProcedencia(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var procedencia = GetProcedencia(id);
            if (procedencia == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = procedencia;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTipoAnexo(int id = 0)
        {
            Resultado a = new Resultado();
            var tipoAnexo = GetTipoAnexo(id);
            if (tipoAnexo == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = tipoAnexo;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerExpedientes(DateTime Fecha, int idSala = 0)
        {
            Resultado a = new Resultado();
            var expedientes = new object();
            if (idSala == 5) expedientes = GetExpedientesSuperior(Fecha);
            else expedientes = GetExpedientes(Fecha, idSala);
            if (expedientes == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Correcto = true;
                a.Objeto = expedientes;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerEtapaProcesal(int id = 0)
        {
            Resultado a = new Resultado();
            var etapaProcesal = GetEtapaProcesal(id);
            if (etapaProcesal == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = etapaProcesal;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTercerosPerjudicadosExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var acto = db.csp_TercerosExpedientes(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in acto)
                {
                    sintesisBoletin = "";
                    int idA     = int.Parse(idAcuerdo.ToString());
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 3 && x.idTercero == item.id)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisTercero=sintesisBoletin;                        
                }
            }
            a.Correcto = true;
            a.Objeto = acto;
            return Json(a, JsonRequestBehavior.AllowGet);
        }
        public ActionResult ObtenerActorExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado a = new Resultado();
            var acto = db.csp_ActoresExpediente(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in acto)
                {
                    sintesisBoletin = "";
                    int idA = int.Parse(idAcuerdo.ToString());
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 1 && x.idActor == item.Id)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisActor = sintesisBoletin;
                }
            }
            a.Objeto = acto;
            a.Correcto = true;
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAutoridadExpediente(int idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado a = new Resultado();
            var acto = db.csp_AutoridadesExpediente(idExpediente).ToList();
            string sintesisBoletin;
            if (idAcuerdo != null)
            {
                foreach (var item in acto)
                {
                    sintesisBoletin = "";
                    int idA = int.Parse(idAcuerdo.ToString());
                    sintesisBoletin = db.BoletinJurisdiccional
                        .Where(x => x.idAcuerdo == idA && x.idParte == 2 && x.idAutoridad == item.idAutoridad)
                        .Select(x => x.Sintesis).FirstOrDefault();
                    item.SintesisAutoridad = sintesisBoletin;
                }
            }
            a.Objeto = acto;
            a.Correcto = true;
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAnexoExpediente(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado a = new Resultado();
            var anexos = db.csp_AnexosExpedientes(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerPresuntoResponsable(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado a = new Resultado();
            var anexos = db.csp_PresuntosresposablesExpediente(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAutoridadSubstanciadora(int idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Resultado a = new Resultado();
            var anexos = db.csp_AutoridadSubstanciadoraExpediente(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerParte(int id = 0)
        {
            Resultado a = new Resultado();
            var parte = GetParte(id);
            if (parte == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = parte;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerSala(int id = 0)
        {
            Resultado a = new Resultado();
            var sala = GetSala(id);
            if (sala == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = sala;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public string ObtenerSalaStr(int idSala)
        {
            var sala = db.Areas.Where(s => s.id == idSala).FirstOrDefault();
            if (sala != null)
                return sala.Nombre;
            else
                return "";
        }

        public ActionResult ObtenerProcedenciaExhorto(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var procedenciaExhorto = GetProcedenciaExhorto(id);
            if (procedenciaExhorto == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = procedenciaExhorto;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTipoDocumentoCorrespondencia(int id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Resultado a = new Resultado();
            var tipoDocumentoCorrespondencia = GetTipoDocumentoCorrespondencia(id);
            if (tipoDocumentoCorrespondencia == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = tipoDocumentoCorrespondencia;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAreas(int id = 0)
        {
            Resultado a = new Resultado();
            var areas = GetAreas(id);
            if (areas == null)
            {
                a.Correcto = false;
            }
            else
            {
                a.Objeto = areas;
                a.Correcto = true;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerTipoNotificacion()
        {
            Resultado a = new Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                a.Objeto = GetTipoNotificacion();
                a.Correcto = true;
            }
            catch (Exception exc)
            {
                a.Correcto = false;
                a.Excepcion = exc;
            }
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerAcuerdos(int? idAnexo)
        {
            Resultado a = new Resultado();
            a.Objeto = GetAcuerdos(idAnexo);
            return Json(a, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerDocumentoAcuerdo(int idAcuerdo)
        {
            Resultado a = new Resultado();
            a.Objeto = GetDocumentoAcuerdo(idAcuerdo);
            return Json(a, JsonRequestBehavior.AllowGet);
        }
    }
}
