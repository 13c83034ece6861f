/*
 * Handles sign-in for this controller. Index shows the form, and Login checks the posted
 * credentials through a stored procedure. On success it stores the user's identity in session,
 * builds an encrypted token that lists the user and their permission codes, and redirects to a
 * landing page chosen by role. Any failure shows Index again with an error message. The user, role
 * and permission helpers pass their calls to one OficialiaController per controller instance,
 * created on first use.
 */
using System;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Collections.Generic;
using System.Linq;
using Oware.Util;
using System.Web.Security;
using System.Data.Entity.Validation;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Reporting.WebForms;
using Spire.Doc;
using System.Data.Entity;
using QRCoder;
using System.Data.SqlClient;
using System.Data.OleDb;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;
namespace Reexpediciones.Controllers {
    public partial class SentenciasController : Controller
    {
        /// <summary>
        /// Renders the sign-in view. Login also returns this same view on failure, with
        /// ViewBag.Error set.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Takes the posted user name and plain password and returns either a role-based redirect
        /// carrying the token or the Index view with an error.
        /// </summary>
        [HttpPost]
        public ActionResult Login(string usuario, string contrasena)
        {
            Resultado result = new Resultado();

            // When model state is invalid, none of the lookup runs and execution drops straight to
            // the failure path at the end of the method.
            if (ModelState.IsValid)
            {
                SentenciasEntities db = new SentenciasEntities();
                db.Configuration.ProxyCreationEnabled = false;
                // The password is encrypted with the same routine and key later used for the
                // token, so the stored procedure receives the encrypted form rather than the plain
                // text.
                var password = Seguridad.Security.Encriptar(contrasena, "<ENCRYPTION_KEY>");

                //Obtengo el usuario
                List<sp_Login_velvara_Result> usu = new SentenciasEntities().sp_Login_velvara(usuario, password).ToList();

                // Each returned row carries an idPermiso that the loop below reads, while
                // identity, area and role are taken from the first row only. No rows at all, or a
                // first row whose idArea is 9, falls through to the failure message.
                if (usu.Count > 0 && usu[0].idArea != 9)//no se permite el acceso a esta area
                {
                    FormsAuthentication.RedirectFromLoginPage(usu[0].Usuario, false);

                    // Session keeps the identity fields for later requests, and Permisos holds the
                    // whole list of returned rows, not just the first.
                    Session["Usuario"] = usu[0].Usuario;
                    Session["idUsuario"] = usu[0].id;
                    Session["Sala"] = usu[0].Nombre_Abreviado;
                    Session["idSala"] = usu[0].idArea;
                    Session["Permisos"] = usu;
                    result.Objeto = usu;
                    result.Correcto = true;
                    //Carga de permisos a la vista
                    ViewBag.Expediente = false;
                    // These flags start false so only permissions found in the loop turn them on.
                    // Flags set only inside the switch, such as Admininstrar, ListaSala or
                    // Criterios, stay unset unless some row grants them.
                    ViewBag.PrimeraInstancia = false;
                    ViewBag.ListaPrimera = false;
                    ViewBag.SegundaInstancia = false;
                    ViewBag.ListaSegunda = false;
                    ViewBag.RecursoRevision = false;
                    ViewBag.ListaPonencia = false;
                    ViewBag.IndicadorJurisdiccional = false;
                    ViewBag.ListaSegPend = false;
                    ViewBag.ListaSegRes = false;
                    ViewBag.ListaAmpPend = false;
                    ViewBag.ListaAmpRes = false;
                    ViewBag.Estadistica = false;
                    ViewBag.ListaEstadistica = false;
                    ViewBag.Logeado = true;

                    // Builds the identity part of the token as comma-separated key:value pairs,
                    // for example "idUsuario:5,Usuario:Ana,idArea:3,Area:S3,Perfil:Admin".
                    string permisos = "idUsuario:" + usu[0].id + ",Usuario:" + usu[0].Nombre_Usuario + ",idArea:" + usu[0].idArea + ",Area:" + usu[0].Nombre_Abreviado + ",Perfil:" + usu[0].Rol;
                    // Collects one "p<id>," entry for each matched permission row.
                    string lp = "";

                    //Genero las cadenas de acceso a la página
                    foreach (var item in usu)
                    {
                        // Several ids share one flag: 9 to 12 set Admininstrar, 20, 22 and 23 set
                        // ListaEstadistica, and 30 and 31 set ConsultaSala. Each id still adds its
                        // own pN code to lp. Ids with no case, such as 2, 3, 21 or 64, add
                        // nothing, and an id that appears in two rows is appended twice.
                        switch (item.idPermiso)
                        {
                            case 1: ViewBag.Expediente = true; lp += "p1,"; break;

                            case 4: ViewBag.PrimeraInstancia = true; lp += "p4,"; break;
                            case 5: ViewBag.ListaPrimera = true; lp += "p5,"; break;

                            case 6: ViewBag.SegundaInstancia = true; lp += "p6,"; break;
                            case 7: ViewBag.ListaSegunda = true; lp += "p7,"; break;

                            case 8: ViewBag.RecursoRevision = true; lp += "p8,"; break;

                            case 9: ViewBag.Admininstrar = true; lp += "p9,"; break;
                            case 10: ViewBag.Admininstrar = true; lp += "p10,"; break;
                            case 11: ViewBag.Admininstrar = true; lp += "p11,"; break;
                            case 12: ViewBag.Admininstrar = true; lp += "p12,"; break;

                            case 13: ViewBag.ListaPonencia = true; lp += "p13,"; break;

                            case 14: ViewBag.IndicadorJurisdiccional = true; lp += "p14,"; break;

                            case 15: ViewBag.ListaSegPend = true; lp += "p15,"; break;
                            case 16: ViewBag.ListaSegRes = true; lp += "p16,"; break;
                            case 17: ViewBag.ListaAmpPend = true; lp += "p17,"; break;
                            case 18: ViewBag.ListaAmpRes = true; lp += "p18,"; break;

                            case 19: ViewBag.Estadistica = true; lp += "p19,"; break;
                            case 20: ViewBag.ListaEstadistica = true; lp += "p20,"; break;
                            case 22: ViewBag.ListaEstadistica = true; lp += "p22,"; break;
                            case 23: ViewBag.ListaEstadistica = true; lp += "p23,"; break;

                            case 24: ViewBag.ListaSala = true; lp += "p24,"; break;

                            //Cat
                            case 25: ViewBag.Criterios = true; lp += "p25,"; break;
                            case 26: ViewBag.ListaCriterios = true; lp += "p26,"; break;
                            case 27: ViewBag.AprobarCriterios = true; lp += "p27,"; break;
                            //Cor
                            case 28: ViewBag.Exhorto = true; lp += "p28,"; break;
                            case 29: ViewBag.Correspondencia = true; lp += "p29,"; break;

                            case 30: ViewBag.ConsultaSala = true; lp += "p30,"; break;
                            case 31: ViewBag.ConsultaSala = true; lp += "p31,"; break;

                            //Actuaría
                            case 32: ViewBag.ActuariaBitacora = true; lp += "p32,"; break;
                            case 33: ViewBag.ActuarioConsulta = true; lp += "p33,"; break;
                            case 34: ViewBag.CalendarioAudiencias = true; lp += "p34,"; break;
                            case 35: ViewBag.AsignarProy = true; lp += "p35,"; break;
                            case 36: ViewBag.EstadisticaTCA = true; lp += "p36,"; break;
                            //Fin Actuaría
                            //Oficialía
                            case 37: ViewBag.Captura_LibroOficio = true; lp += "p37,"; break;
                            case 38: ViewBag.Lista_LibroOficio = true; lp += "p38,"; break;
                            case 39: ViewBag.Captura_CuadernoAux = true; lp += "p39,"; break;
                            case 40: ViewBag.Lista_CuadernoAux = true; lp += "p40,"; break;
                            case 41: ViewBag.Captura_CuadernoEje = true; lp += "p41,"; break;
                            case 42: ViewBag.Lista_CuadernoEje = true; lp += "p42,"; break;
                            case 43: ViewBag.Captura_Reasignar = true; lp += "p43,"; break;
                            case 44: ViewBag.Lista_Reasignar = true; lp += "p44,"; break;
                            //Oficialía
                            //Actuaria
                            case 45: ViewBag.Captura_LibroOficioActuario = true; lp += "p45,"; break;
                            case 46: ViewBag.Lista_LibroOficioActuario = true; lp += "p46,"; break;
                            case 47: ViewBag.Captura_LibroOficioActuario = true; lp += "p47,"; break;
                            case 48: ViewBag.Lista_LibroOficioActuario = true; lp += "p48,"; break;
                            case 49: ViewBag.Lista_LibroOficioActuario = true; lp += "p49,"; break;
                            case 50: ViewBag.Captura_Interlocutorias = true; lp += "p50,"; break;
                            case 51: ViewBag.Lista_Interlocutorias = true; lp += "p51,"; break;
                            case 52: ViewBag.Lista_CuadernoInej = true; lp += "p52,"; break;
                            case 53: ViewBag.Lista_CuadernoAcum = true; lp += "p53,"; break;
                            case 54: ViewBag.Captura_Abogados = true; lp += "p54,"; break;
                            case 55: ViewBag.Lista_Abogados = true; lp += "p55,"; break;
                            case 56: ViewBag.Lista_Boletin = true; lp += "p56,"; break;
                            case 57: ViewBag.Lista_Abogados = true; lp += "p57,"; break;
                            case 58: ViewBag.Lista_Boletin = true; lp += "p58,"; break;
                            //Actuaria
                            case 59: ViewBag.Captura_SentenciaSS = true; lp += "p59,"; break;
                            case 60: ViewBag.Lista_SentenciaSS = true; lp += "p60,"; break;
                            case 61: ViewBag.CapturarSesionSS = true; lp += "p61,"; break;
                            case 62: ViewBag.Archivo = true; lp += "p62,"; break;
                            case 63: ViewBag.ListaAcuerdos = true; lp += "p63,"; break;
                            case 65: ViewBag.ListaExpedienteAbogado = true; lp += "p65,"; break;
                        }
                    }

                    // Drops the trailing comma and attaches the codes after a semicolon. Rows with
                    // ids 1 and 5 give "p1,p5," and then "...,Perfil:Admin;p1,p5". With no matched
                    // permission, no semicolon is added.
                    if (lp != "")
                    {
                        lp = lp.Substring(0, lp.Length - 1);
                        permisos += ";" + lp;
                    }
                    //Genero cadena que se encriptará para pasarlo como llave de acceso a la cédula proyectista
                    var clave = Seguridad.Security.Encriptar(permisos, "<ENCRYPTION_KEY>");
                    //Valido que la encriptación es ok
                    var desencriptado = Seguridad.Security.DesEncriptar(clave, "<ENCRYPTION_KEY>");

                    // The landing page depends on the first row's role, and every branch passes
                    // the encrypted string as the token route value.
                    switch (int.Parse(usu[0].idRol.ToString()))
                    {
                        // Role 1 goes to the DashBoardMesa action of the Cedula controller.
                        case 1: return RedirectToAction("DashBoardMesa", "Cedula", new { token = clave });

                        case 7: //Director de Ponencia
                            return  RedirectToAction("IndicadorJurisdiccional", "Sentencias", new { token = clave });

                        //Oficialía
                        case 10: return RedirectToAction("IndicadorOficialia", "Sentencias", new { token = clave });
                        case 12: return RedirectToAction("Index", "Actuaria", new { token = clave }); //Actuario

                        // Any role other than 1, 7, 10 or 12 lands on the general Cedula
                        // dashboard.
                        default: return RedirectToAction("DashBoard", "Cedula", new { token = clave });

                    }
                }
            }
            // Reached when model state is invalid, when no row matched the credentials, or when
            // the user's area is 9. Only the error text and the Index view reach the browser.
            result.Correcto = false;
            ViewBag.Error = "Nombre de usuario o contraseña incorrectos";

            return View("Index");
        }

        // The user, role and permission helpers are OficialiaController's (the controllers each held a
        // copy of the same three), writing into this controller's ViewBag.
        public List<csp_Obtener_Usuario_Result> ObtenerUsuario(int id)
        {
            // Each of these three helpers returns exactly what the shared OficialiaController
            // instance returns.
            return Oficialia().ObtenerUsuario(id);
        }

        public Rol_seguridad ObtenerRol(int id)
        {
            return Oficialia().ObtenerRol(id);
        }

        public bool AsignarPermisos(string[] permiso)
        {
            return Oficialia().AsignarPermisos(permiso);
        }

        /// <summary>
        /// Holds the OficialiaController for the lifetime of this controller instance and stays
        /// null until the first helper call.
        /// </summary>
        private OficialiaController oficialia;

        /// <summary>
        /// Creates the helper controller on first use and hands it this controller's ViewData
        /// object. If ViewData were replaced on this controller after that first call, the helper
        /// would keep writing to the earlier dictionary.
        /// </summary>
        private OficialiaController Oficialia()
        {
            return oficialia ?? (oficialia = new OficialiaController { ViewData = ViewData });
        }
    }
}
