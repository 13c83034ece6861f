/*
 * Registers ActorJL records, delegates and lawyers. Each save action first checks that the user
 * name is free, and for lawyers that the cédula is free too. It then creates a Usuarios row with a
 * generated, encrypted password and saves the person row linked to that new user id. The response
 * object comes from a GenerarAcuse call on the saved id. Other actions search or list these people
 * through stored procedures, or link them to expedientes in batches. Passwords come from
 * RandomPassword, whose characters are drawn through SiguienteSeguro from a cryptographic
 * generator. Actions reply with a Resultado serialized as JSON, and where they catch exceptions
 * they report them in Correcto, Mensaje and Excepcion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Mvc;
using Reexpediciones.Models;
using Oware.Util;
using Newtonsoft.Json;
using System.Configuration;
using Reexpediciones.Models.API;
using Spire.Doc;

namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        /// <summary>
        /// Copies a tb_Cedula_Profesional row's name, surnames, ID number, address, phone and
        /// e-mail into a csp_ListaAbogados_Result, so a cédula record can be returned in the same
        /// shape as the lawyer list; Direccion becomes Domicilio and CorreoE becomes correoActual.
        /// </summary>
        private csp_ListaAbogados_Result ParseAbogado(tb_Cedula_Profesional cedula)
        {
            csp_ListaAbogados_Result abogado = new csp_ListaAbogados_Result();
            abogado.ApellidoMaterno = cedula.ApMaterno;
            abogado.ApellidoPaterno = cedula.ApPaterno;
            abogado.CedulaProfesional = cedula.CedulaProfesional;
            abogado.Domicilio = cedula.Direccion;
            abogado.Nombre = cedula.Nombre;
            abogado.Telefono = cedula.Telefono;
            abogado.correoActual = cedula.CorreoE;
            return abogado;
        }
        /// <summary>
        /// Searches ActorJL records by free text through a stored procedure and returns the rows in
        /// Resultado.Objeto; Correcto is left unset and an exception from the procedure is not
        /// caught here.
        /// </summary>
        public ActionResult BuscarActorJL(string texto)
        {
            Resultado resultado = new Resultado();
            List<csp_ListaBuscarActorJL_Result> actores = db.csp_ListaBuscarActorJL(texto, true).ToList();


            resultado.Objeto = actores;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Same search pattern as BuscarActorJL, over delegates.
        /// </summary>
        public ActionResult BuscarDelegado(string texto)
        {
            Resultado resultado = new Resultado();

            List<csp_ListaBuscarDelegados_Result> delegados = db.csp_ListaBuscarDelegados(texto,true).ToList();
            

            resultado.Objeto = delegados;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult BuscarAbogado(string texto)
        {
            Resultado resultado = new Resultado();

            // The procedure result is not materialized with ToList here, so it is read when Json
            // serializes the response.
            var abogados = db.csp_ListaBuscarAbogados(texto, true);

            resultado.Objeto = abogados;

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates the login account first, then the ActorJL row linked to it; the idUsuario
        /// parameter is the user recording the entry and goes to IdUsuarioAlta, while
        /// actor.idUsuario receives the new account's id.
        /// </summary>
        public ActionResult GuardarActor(ActorJL actor, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Usuarios usuario = new Usuarios();

            try
            {
                // The user name must be unused; a match returns Correcto false before anything is
                // saved.
                var usuarioExistente = db.Usuarios.Where(u => u.Usuario == actor.usuario).FirstOrDefault();
                if (usuarioExistente != null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El nombre de usuario ya existe";
                    return Json(resultado, JsonRequestBehavior.AllowGet);
                }
                string nombre = actor.nombre; 

                // Only for tipoPersona 1 are the surnames appended, each preceded by a space and
                // skipped when null; e.g. "Ana", "Ruiz", null gives "Ana Ruiz". Other types keep
                // nombre alone.
                if (actor.tipoPersona == 1)
                {
                    nombre += actor.primerApellido == null ? "" : " " + actor.primerApellido;
                    nombre += actor.segundoApellido == null ? "" : " " + actor.segundoApellido;
                }
                    
                // actor.nombre must have at least two characters, or the Substring calls in
                // GenerarContrasena throw and the catch reports the message. Only the encrypted
                // form is stored; the plain password is not returned.
                string contrasena = GenerarContrasena(actor.nombre, "Actor");
                string contrasenaEncripta = Seguridad.Security.Encriptar(contrasena, "<ENCRYPTION_KEY>");

                usuario.Activo = true;
                usuario.Contrasena = contrasenaEncripta;
                usuario.Fecha_Creacion = DateTime.Now;
                usuario.idArea = 9;
                usuario.idRol = 18;
                usuario.Nombre = nombre;
                usuario.Usuario = actor.usuario;
                db.Usuarios.Add(usuario);
                // This save must run before the actor is filled in, because it populates
                // usuario.id, which becomes actor.idUsuario.
                db.SaveChanges();

                int idu = int.Parse(usuario.id.ToString());

                actor.idUsuario = idu;
                actor.FechaAlta = DateTime.Now;
                actor.IdUsuarioAlta = idUsuario;
                actor.Activo = true;
                db.ActorJL.Add(actor);
                // After this save actor.id holds the generated key used to build the response
                // object.
                db.SaveChanges();

                int id = actor.id;

                resultado.Correcto = true;
                // Objeto carries whatever GenerarAcuseConsultaExpedienteActor returns for the new
                // actor id.
                resultado.Objeto = GenerarAcuseConsultaExpedienteActor(id);
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Mirrors GuardarActor for delegates: the account name and password seed are the
        /// Dependencia, the role is 17 instead of 18, and the Delegado row is linked to the new
        /// user id.
        /// </summary>
        public ActionResult GuardarDelegado(Delegado delegado, int idUsuario)
        {
            Resultado resultado = new Resultado();
            Usuarios usuario = new Usuarios();

            try
            {
                var usuarioExistente = db.Usuarios.Where(u => u.Usuario == delegado.usuario).FirstOrDefault();
                if (usuarioExistente != null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El nombre de usuario ya existe";
                    return Json(resultado, JsonRequestBehavior.AllowGet);
                }

                string nombre = delegado.Dependencia;
                // Dependencia needs at least two characters for GenerarContrasena to succeed.
                string contrasena = GenerarContrasena(delegado.Dependencia, "Delegados");
                string contrasenaEncripta = Seguridad.Security.Encriptar(contrasena, "<ENCRYPTION_KEY>");

                usuario.Activo = true;
                usuario.Contrasena = contrasenaEncripta;
                usuario.Fecha_Creacion = DateTime.Now;
                usuario.idArea = 9;
                usuario.idRol = 17;
                usuario.Nombre = nombre;
                usuario.Usuario = delegado.usuario;
                db.Usuarios.Add(usuario);
                db.SaveChanges();

                int idu = int.Parse(usuario.id.ToString());

                delegado.idUsuario = idu;
                delegado.FechaAlta = DateTime.Now;
                delegado.IdUsuarioAlta = idUsuario;
                delegado.Activo = true;
                db.Delegado.Add(delegado);
                db.SaveChanges();

                int id = delegado.id;

                resultado.Correcto = true;
                resultado.Objeto = GenerarAcuseConsultaExpedienteDelegado(id);
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Registers a lawyer: rejects a duplicate cédula, then a taken user name, and only then
        /// opens the transaction. The Contrasena parameter is not read; the password is generated.
        /// correoE is stored as an AbogadoCorreo, and when institucion is true each entry in
        /// instituciones is linked to the new lawyer.
        /// </summary>
        public ActionResult GuardarAbogado(Abogado abogado, string Contrasena, bool institucion,  List<AbogadoInstitucion> instituciones, string correoE, int idusuario)
        {
            Resultado resultado = new Resultado();
            Usuarios usuario = new Usuarios();

            try
            {
                // The cédula check runs before the user-name check, so a request failing both gets
                // the cédula message.
                var abogadoExistente = db.Abogado.Where(a => a.CedulaProfesional == abogado.CedulaProfesional).FirstOrDefault();
                if (abogadoExistente != null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El número de cédula ya se encuentra registrada";
                    return Json(resultado, JsonRequestBehavior.AllowGet);
                }

                var usuarioExistente = db.Usuarios.Where(u => u.Usuario == abogado.Usuario).FirstOrDefault();
                if (usuarioExistente != null)
                {
                    resultado.Correcto = false;
                    resultado.Mensaje = "El nombre de usuario ya existe";
                    return Json(resultado, JsonRequestBehavior.AllowGet);
                }

                // The display name joins the three parts with spaces; a null surname concatenates
                // as empty, e.g. "Luis Mora " when ApellidoMaterno is null.
                string nombre = abogado.Nombre + " " + abogado.ApellidoPaterno + " " + abogado.ApellidoMaterno;
                string contrasena = GenerarContrasena(abogado.Nombre, abogado.ApellidoPaterno);
                string contrasenaEncripta = Seguridad.Security.Encriptar(contrasena, "<ENCRYPTION_KEY>");

                // The user, the lawyer, his mail and institutions are saved together, or none (a retry is not refused as a taken user).
                using (var transaccion = db.Database.BeginTransaction())
                {
                    usuario.Activo = true;
                    usuario.Contrasena = contrasenaEncripta;
                    usuario.Fecha_Creacion = DateTime.Now;
                    usuario.idArea = 9;
                    usuario.idRol = 16;
                    usuario.Nombre = nombre;
                    usuario.Usuario = abogado.Usuario;
                    db.Usuarios.Add(usuario);
                    db.SaveChanges();

                    // usuario.id is only filled after the SaveChanges above.
                    int id = int.Parse(usuario.id.ToString());


                    AbogadoCorreo correo = new AbogadoCorreo();
                    correo.CorreoElectronico = correoE;
                    correo.IdUsuarioAlta = idusuario;
                    abogado.IdUsuarioAlta = idusuario;
                    abogado.idUsuario = id;
                    // The private overload saves the lawyer and the mail and catches its own
                    // exceptions, returning Correcto false with the message; in that case Commit
                    // is skipped and disposing the transaction rolls back the user row too.
                    resultado = GuardarAbogado(abogado, correo);
                    if (resultado.Correcto)
                    {
                        int idAbogado = 0;
                        // On success Objeto holds the lawyer id placed there by enviarAbogado.
                        idAbogado = Convert.ToInt32(resultado.Objeto);
                        if (institucion)
                        {
                        
                            // With institucion true, instituciones must not be null; a null list
                            // throws here, the catch reports it and the uncommitted transaction
                            // rolls back.
                            foreach(AbogadoInstitucion instituto in instituciones)
                            {
                                instituto.idAbogado = idAbogado;
                                instituto.IdUsuarioAlta = idusuario;
                                instituto.FechaAlta = DateTime.Now;
                            }

                            db.AbogadoInstitucion.AddRange(instituciones);
                            db.SaveChanges();
                        }

                        // Commit runs only after GenerarAcuseConsultaExpediente returns, so an
                        // exception there also undoes every row saved above.
                        resultado.Objeto = GenerarAcuseConsultaExpediente(idAbogado);
                        transaccion.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown inside the using block leaves the transaction uncommitted;
                // its disposal rolls it back before this handler runs.
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Stamps each link with the recording user and the current time, then saves the whole list
        /// in one SaveChanges through GuardarActorJLExpediente. A null list throws here, outside
        /// any try.
        /// </summary>
        public ActionResult AsignarActorExpediente(List<ActorJLExpediente> actorExpediente, int idUsuario)
        {
            Resultado resultado = new Resultado();
            foreach(var item in actorExpediente)
            {
                item.IdUsuarioAlta = idUsuario;
                item.FechaAlta = DateTime.Now;
            }
            resultado = GuardarActorJLExpediente(actorExpediente);

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same as AsignarActorExpediente, for delegate links.
        /// </summary>
        public ActionResult AsignarDelegadoExpediente(List<DelegadoExpediente> delegadoExpediente, int idUsuario)
        {
            Resultado resultado = new Resultado();
            foreach (var item in delegadoExpediente)
            {
                item.IdUsuarioAlta = idUsuario;
                item.FechaAlta = DateTime.Now;
            }
            resultado = GuardarDelegadoExpediente(delegadoExpediente);

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Only IdUsuarioAlta is set here; FechaAlta and Activo are set in
        /// GuardarAbogadoExpediente.
        /// </summary>
        public ActionResult AsignarAbogadoExpediente(List<AbogadoExpediente> abogadoExpediente, int idUsuario)
        {
            Resultado resultado = new Resultado();
            foreach (var item in abogadoExpediente)
            {
                item.IdUsuarioAlta = idUsuario;
                
            }
            resultado = GuardarAbogadoExpediente(abogadoExpediente);

            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ObtenerDelegadosExpedientes(int? idDelegado = null, int? idExpediente = null)
        {
            Resultado resultado = new Resultado();
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Both filters are optional and passed as given, nulls included, to
        /// csp_ListaAbogadosExpedientes; errors are reported in the Resultado.
        /// </summary>
        public ActionResult ObtenerAbogadosExpedientes(int? idAbogado = null, int? idExpediente = null)
        {
            Resultado resultado = new Resultado();
            try
            {
                List<csp_ListaAbogadosExpedientes_Result> abogados = new List<csp_ListaAbogadosExpedientes_Result>();
                abogados = db.csp_ListaAbogadosExpedientes(idAbogado, idExpediente).ToList();
                resultado.Objeto = abogados;
                resultado.Correcto = true;

            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Posts each lawyer-expediente link to the URL in the APIAsignarExpediente setting,
        /// authenticated with a bearer token from TokenJWT; an empty token stops before any request
        /// and reports Correcto false.
        /// </summary>
        private Resultado EnviarAbogadoExpediente(List<AbogadoExpediente> abogadoExpediente)
        {
            Resultado resultado = new Resultado();
            string token = TokenJWT("usuario_api", "CONTRASENA_API");

            if (token == "")
            {
                resultado.Correcto = false;
                resultado.Mensaje = "Credenciales erróneas";
            }
            else
            {
                string url = ConfigurationManager.AppSettings["APIAsignarExpediente"];

                foreach (AbogadoExpediente abogadoExp in abogadoExpediente)
                {
                    // A request is sent once: each assignment gets its own.
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.ContentType = "application/json";
                    httpWebRequest.Method = "POST";
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + token);
                    // Both lookups must find a row: a missing lawyer or expediente leaves null,
                    // the next property access throws, and with no catch here the exception ends
                    // the loop and reaches the caller.
                    Abogado abogado = db.Abogado.Where(abo => abo.id == abogadoExp.idAbogado).FirstOrDefault();
                    Expediente expediente = db.Expediente.Where(e => e.id == abogadoExp.idExpediente).FirstOrDefault();
                    // Each request carries a single expediente number in a list, with the lawyer's
                    // user name as UsuarioId.
                    List<string> expedientes = new List<string>();
                    expedientes.Add(expediente.numExpediente);

                    enviarAbogadoExpedientes data = new enviarAbogadoExpedientes();
                    data.UsuarioId = abogado.Usuario;
                    data.Expedientes = expedientes;
                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        string json = JsonConvert.SerializeObject(data);
                        streamWriter.Write(json);
                    }

                    // GetResponse throws a WebException for an error status, which propagates out
                    // of this method; any response returned without throwing is accepted, and its
                    // body is read to the end.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var responseText = streamReader.ReadToEnd();
                        
                    }
                }
                // Reached only after every link in the list was posted.
                resultado.Correcto = true;
            }
            return resultado;
            
        }
        /// <summary>
        /// Saves the lawyer first so abogado.id exists for the AbogadoCorreo link, then the mail;
        /// both are marked active and dated now. Success comes from enviarAbogado, whose Objeto is
        /// the new lawyer id read by the public GuardarAbogado.
        /// </summary>
        private Resultado GuardarAbogado(Abogado abogado, AbogadoCorreo correo)
        {
            Resultado resultado = new Resultado();

            try
            {
                abogado.Activo = true;
                abogado.FechaAlta = DateTime.Now;
                db.Abogado.Add(abogado);
                db.SaveChanges();

                correo.Activo = true;
                correo.FechaAlta = DateTime.Now;
                correo.idAbogado = abogado.id;

                db.AbogadoCorreo.Add(correo);
                db.SaveChanges();
                resultado = enviarAbogado(abogado.id);
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }

            return resultado;
        }
        /// <summary>
        /// Returns the value of RandomPassword. nombre must have at least two characters, since
        /// Substring(0, 1) and Substring(1, 1) run first and throw on a shorter or null string;
        /// apPaterno may be null or empty.
        /// </summary>
        private string GenerarContrasena(string nombre, string apPaterno)
        {
            string Contrasena = "";
            Random Ran = new Random(1);
            int numero = Ran.Next(0, 9);

            if(nombre.Length < 3)
            {
                Contrasena = nombre.Substring(0, 1).ToUpper() + nombre.Substring(1, 1).ToLower() + numero.ToString();
            }
            else
            {
                Contrasena = nombre.Substring(0, 1).ToUpper() + nombre.Substring(1, 1).ToLower() + nombre.Substring(2, 1).ToUpper();
            }
            Random Ran2 = new Random(2);
            numero = Ran2.Next(10, 99);
            Contrasena += numero.ToString();
            if (apPaterno != null && apPaterno != "")
            {
                Contrasena += apPaterno.Substring(0, 1);
            }
            Random Ran3 = new Random(3);
            numero = Ran3.Next(10, 99);
            Contrasena += numero.ToString();

            Contrasena = RandomPassword();

            return Contrasena;
        }

        /// <summary>
        /// Builds 8 characters: four lowercase letters, a number from 10 to 98, and two uppercase
        /// letters, e.g. "kqzt" + "47" + "MB" gives "kqzt47MB".
        /// </summary>
        public string RandomPassword()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(RandomString(4, true));
            builder.Append(RandomNumber(10, 99));
            builder.Append(RandomString(2, false));
            return builder.ToString();
        }

        /// <summary>
        /// The upper bound is exclusive: RandomNumber(10, 99) yields 10 to 98, always two digits.
        /// </summary>
        public int RandomNumber(int min, int max)
        {
            return SiguienteSeguro(min, max);
        }

        /// <summary>
        /// Each character is the offset plus a value in [0, 26), i.e. 'a'..'z' (97..122) or
        /// 'A'..'Z' (65..90); size 0 gives an empty string.
        /// </summary>
        public string RandomString(int size, bool lowerCase = false)
        {
            var builder = new StringBuilder(size);
            var offset = lowerCase ? 'a' : 'A';
            const int lettersOffset = 26;

            for (var i = 0; i < size; i++)
            {
                var @char = (char)SiguienteSeguro(offset, offset + lettersOffset);
                builder.Append(@char);
            }
            return lowerCase ? builder.ToString().ToLower() : builder.ToString();
        }

        /// <summary>
        /// Returns a value in [min, max) from four bytes of a cryptographic generator read as a
        /// uint and reduced modulo the range width; max &lt;= min returns min without drawing. The
        /// width is computed in long so a wide range cannot overflow. For min 97, max 123 and a
        /// drawn 1000, 1000 % 26 = 12 gives 109, the letter 'm'.
        /// </summary>
        private static int SiguienteSeguro(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            byte[] bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            uint valor = BitConverter.ToUInt32(bytes, 0);
            return (int)(min + (long)(valor % (uint)((long)max - min)));
        }

        /// <summary>
        /// Only wraps the id: Correcto true and Objeto set to idAbogado, which the public
        /// GuardarAbogado converts with Convert.ToInt32.
        /// </summary>
        private Resultado enviarAbogado(int idAbogado)
        {
            Resultado resultado = new Resultado();
            resultado.Correcto = true;
            
            resultado.Objeto = idAbogado;
            return resultado;
        }

        /// <summary>
        /// All items are marked active and added before a single SaveChanges, so the list is
        /// written in one call; a failure comes back as Correcto false with the exception rather
        /// than being thrown.
        /// </summary>
        private Resultado GuardarActorJLExpediente(List<ActorJLExpediente> actorExpediente)
        {
            Resultado resultado = new Resultado();
            try
            {
                foreach(var item in actorExpediente)
                {
                    item.Activo = true;
                    db.ActorJLExpediente.Add(item);
                }
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch(Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
                resultado.Mensaje = e.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Same pattern as GuardarActorJLExpediente, for DelegadoExpediente rows.
        /// </summary>
        private Resultado GuardarDelegadoExpediente(List<DelegadoExpediente> delegadoExpediente)
        {
            Resultado resultado = new Resultado();
            try
            {
                foreach (var item in delegadoExpediente)
                {
                    item.Activo = true;
                    db.DelegadoExpediente.Add(item);
                }
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
                resultado.Mensaje = e.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Also sets FechaAlta, which AsignarAbogadoExpediente leaves unset.
        /// </summary>
        private Resultado GuardarAbogadoExpediente(List<AbogadoExpediente> abogadoExpediente)
        {
            Resultado resultado = new Resultado();
            try
            {
                foreach (var item in abogadoExpediente)
                {
                    item.Activo = true;
                    item.FechaAlta = DateTime.Now;
                    db.AbogadoExpediente.Add(item);
                }
                db.SaveChanges();
                resultado.Correcto = true;
            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Excepcion = e;
                resultado.Mensaje = e.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Lists ActorJL rows through csp_ListaActorJL, passing idActor as given, null included;
        /// errors are reported in the Resultado.
        /// </summary>
        public ActionResult ObtenerActorJL(int? idActor)
        {
            Resultado resultado = new Resultado();
            try
            {
                List<csp_ListaActorJL_Result> actores = new List<csp_ListaActorJL_Result>();
                actores = db.csp_ListaActorJL(idActor, true).ToList();
                resultado.Objeto = actores;
                resultado.Correcto = true;

            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same pattern as ObtenerActorJL, over csp_ListaDelegados.
        /// </summary>
        public ActionResult ObtenerDelegados(int? idDelegado)
        {
            Resultado resultado = new Resultado();
            try
            {
                List<csp_ListaDelegados_Result> delegados = new List<csp_ListaDelegados_Result>();
                delegados = db.csp_ListaDelegados(idDelegado, true).ToList();
                resultado.Objeto = delegados;
                resultado.Correcto = true;

            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same pattern as ObtenerActorJL, over csp_ListaAbogados.
        /// </summary>
        public ActionResult ObtenerAbogados(int? idAbogado)
        {
            Resultado resultado = new Resultado();
            try
            {
                List<csp_ListaAbogados_Result> abogados = new List<csp_ListaAbogados_Result>();
                abogados = db.csp_ListaAbogados(idAbogado, true).ToList();
                resultado.Objeto = abogados;
                resultado.Correcto = true;

            }
            catch (Exception e)
            {
                resultado.Correcto = false;
                resultado.Mensaje = e.Message;
                resultado.Excepcion = e;
            }
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Logs in by posting Id and Contrasena as form fields to the APILogin URL and returns the
        /// Token property of the JSON reply; a non-success status returns an empty string, which
        /// EnviarAbogadoExpediente treats as wrong credentials. Network failures are not caught
        /// here.
        /// </summary>
        private string TokenJWT(string idUsuario, string contrasena)
        {
            string tokenDatos = "";

            string url = ConfigurationManager.AppSettings["APILogin"];

            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(url);

                //HTTP POST
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("Id", idUsuario),
                    new KeyValuePair<string, string>("Contrasena", contrasena),
                    
                });
                // Wait and Result block the request thread until the call ends; a failed send
                // surfaces as an AggregateException.
                var result = client.PostAsync(client.BaseAddress, content);
                result.Wait();
                var respuesta = result.Result;
                if (respuesta.IsSuccessStatusCode)
                {
                    var contenido = respuesta.Content.ReadAsStringAsync().Result;

                    Models.API.Usuario user = JsonConvert.DeserializeObject<Models.API.Usuario>(contenido);

                    tokenDatos = user.Token;
                }
            }

            return tokenDatos;
        }
    }
}
