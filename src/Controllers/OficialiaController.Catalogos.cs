using System;
using System.Linq;
using System.Web.Mvc;

namespace Reexpediciones.Controllers
{
    public partial class OficialiaController : System.Web.Mvc.Controller
    {
        #region CuadernosInterior
        public System.Web.Mvc.ActionResult GuardarCuadernoInejecucion(Models.CuadernoInejecucion cuaderno, System.Int32 idusuario)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            try  
            {
                a.Objeto = AgregarCuadernoInejecucion(cuaderno, idusuario);
                a.Correcto = true;
                Models.LibroOficios oficio = new Models.LibroOficios(); 
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE INEJECUCIÓN"; 
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente; 
                oficio.FechaAcuerdo = cuaderno.FechaInicio; 
                oficio.FechaAlta = System.DateTime.Now; 
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idusuario).FirstOrDefault().idArea.ToString()); 
                oficio.IdUsuarioAlta = idusuario; 
                oficio.NumOficio = cuaderno.NumOficio; 
                oficio.Observaciones = cuaderno.Descripcion; 
                AgregarOficio(oficio);
            }
            catch (System.Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult GuardarCuadernoEjecucion(Models.CuadernoEjecucion cuaderno, System.Int32 idUsuario)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            try
            {
                a.Objeto = AgregarCuadernoEjecucion(cuaderno, idUsuario);
                a.Correcto = true;
                Models.LibroOficios oficio = new Models.LibroOficios();
                oficio.Activo = true;
                oficio.Destinatario = "CUADERNO DE EJECUCIÓN";
                oficio.NumExpediente = (db.Expediente.Join(db.Promociones, e => e.id, p => p.idNumExpediente, (e, p) => new { e, p }).Where(h => h.p.id == cuaderno.idPromocion).Select(h => h.e)).FirstOrDefault().numExpediente;
                oficio.FechaAcuerdo = cuaderno.FechaInicio;
                oficio.FechaAlta = System.DateTime.Now;
                oficio.idSala = int.Parse(db.Usuarios.Where(u => u.id == idUsuario).FirstOrDefault().idArea.ToString());
                oficio.IdUsuarioAlta = idUsuario;
                oficio.NumOficio = cuaderno.NumOficio;
                oficio.Observaciones = cuaderno.Descripcion;
                AgregarOficio(oficio);
            }
            catch (System.Exception exc)
            {
                a.Correcto = false;
                a.Mensaje = exc.Message;
                a.Excepcion = exc;
            }
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult GuardarCuadernoAcumulacion(Models.CuadernoAcumulacion cuaderno, int idUsuario)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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

        public System.Web.Mvc.ActionResult GuardarCuadernoIncidenteNotif(Models.CuadernoIncidenteNotif cuaderno, int idUsuario)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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

        public System.Web.Mvc.ActionResult GuardarCuadernoIncidenteInter(Models.CuadernoIncidenteInterrup cuaderno, int idUsuario)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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

        public System.Web.Mvc.ActionResult ObtenerTipoPersona(System.Int32 id)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAdministracionPublica(System.Int32 id)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerDependencia(System.Int32 idAdministracion, System.Int32 id)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAutoridad(System.Int32 idDependencia, System.Int32 id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTipoDemandaMateria(System.Int32 idMateria)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTipoDemanda(System.Int32 id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerMateriaActo(int Acto)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }


        public System.Web.Mvc.ActionResult ObtenerMateria(System.Int32 idTipo, System.Int32 id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerActoImpugnado(System.Int32 idMateria, System.Int32 id)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerProcedencia(System.Int32 id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTipoAnexo(System.Int32 id = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerExpedientes(System.DateTime Fecha, System.Int32 idSala = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerEtapaProcesal(System.Int32 id = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTercerosPerjudicadosExpediente(System.Int32 idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }
        public System.Web.Mvc.ActionResult ObtenerActorExpediente(System.Int32 idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAutoridadExpediente(System.Int32 idExpediente, int? idAcuerdo = null)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAnexoExpediente(System.Int32 idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            var anexos = db.csp_AnexosExpedientes(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerPresuntoResponsable(System.Int32 idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            var anexos = db.csp_PresuntosresposablesExpediente(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAutoridadSubstanciadora(System.Int32 idExpediente)
        {
            db.Configuration.ProxyCreationEnabled = true;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            var anexos = db.csp_AutoridadSubstanciadoraExpediente(idExpediente).ToList();
            a.Objeto = anexos;
            a.Correcto = true;
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerParte(System.Int32 id = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerSala(System.Int32 id = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public string ObtenerSalaStr(int idSala)
        {
            var sala = db.Areas.Where(s => s.id == idSala).FirstOrDefault();
            if (sala != null)
                return sala.Nombre;
            else
                return "";
        }

        public System.Web.Mvc.ActionResult ObtenerProcedenciaExhorto(System.Int32 id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTipoDocumentoCorrespondencia(System.Int32 id = 0)
        {
            db.Configuration.ProxyCreationEnabled = false;
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAreas(System.Int32 id = 0)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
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
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerTipoNotificacion()
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            db.Configuration.ProxyCreationEnabled = false;
            try
            {
                a.Objeto = GetTipoNotificacion();
                a.Correcto = true;
            }
            catch (System.Exception exc)
            {
                a.Correcto = false;
                a.Excepcion = exc;
            }
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerAcuerdos(int? idAnexo)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            a.Objeto = GetAcuerdos(idAnexo);
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        public System.Web.Mvc.ActionResult ObtenerDocumentoAcuerdo(int idAcuerdo)
        {
            Oware.Util.Resultado a = new Oware.Util.Resultado();
            a.Objeto = GetDocumentoAcuerdo(idAcuerdo);
            return Json(a, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }
    }
}
