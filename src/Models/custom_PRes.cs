/*
 * Declares plain data classes that hold only public get/set auto-properties, with no constructors,
 * methods or validation, so each instance keeps default values until something assigns them. Many
 * classes share long runs of property names and types, so code can copy one row shape into another
 * by matching names. The same idea often has different types across classes, though: idSala is
 * int, long, Nullable<int> or Nullable<long> depending on the class, so moving values between them
 * may need conversions. Nullable<T> properties report a missing value as null, while plain int,
 * long, bool and DateTime properties read 0, false or DateTime.MinValue when unset. No base class,
 * interface, shared state or call order ties the classes together.
 */
using System;
using System.Net.Http;
using System.ServiceModel;

namespace Reexpediciones.Models
{
    /// <summary>
    /// The first ten properties match csp_ListaExpedienteMagistados_Result in name, type and order,
    /// so one name-based mapping can fill both classes. Only idAbogado and Abogado here, and idSala
    /// and TOCA there, differ.
    /// </summary>
    public class csp_ListaExpedientesAbogados_Result
    {

            public int id { get; set; }
            public string numExpediente { get; set; }
            public string Actor { get; set; }
            public string Autoridad { get; set; }
            /// <summary>
            /// FechaRadicacion is nullable, so an unset row reads null rather than
            /// DateTime.MinValue, and formatting or comparing it needs a HasValue check first.
            /// </summary>
            public Nullable<System.DateTime> FechaRadicacion { get; set; }
            public Nullable<int> idActoImpugnado { get; set; }
            public string Acto { get; set; }
            public string EstadoProcesal { get; set; }
            /// <summary>
            /// Because ObservacionesSinLeer is Nullable&lt;int&gt;, null and 0 are different
            /// states. Summing rows with GetValueOrDefault() counts a null as 0, so rows with 3,
            /// null and 2 total 5.
            /// </summary>
            public Nullable<int> ObservacionesSinLeer { get; set; }
            public Nullable<int> idTipoDemanda { get; set; }
            /// <summary>
            /// idAbogado is a plain int, so a row built without assigning it carries 0, which looks
            /// the same as an explicit 0.
            /// </summary>
            public int idAbogado { get; set; }
            public string Abogado { get; set; }
        }
    /// <summary>
    /// Starts like the lawyer list, but TOCA sits between Actor and Autoridad, and idTipoDemanda,
    /// idAbogado and Abogado are absent. Code that reads by position instead of by name would
    /// misalign every field after Actor.
    /// </summary>
    public class csp_ListaExpedienteSSuperior_Result
    {

            public int id { get; set; }
            public string numExpediente { get; set; }
            public string Actor { get; set; }
            public string TOCA { get; set; }
            public string Autoridad { get; set; }
            public Nullable<System.DateTime> FechaRadicacion { get; set; }
            public Nullable<int> idActoImpugnado { get; set; }
            public string Acto { get; set; }
            public string EstadoProcesal { get; set; }
            public Nullable<int> ObservacionesSinLeer { get; set; }

    }

    /// <summary>
    /// Pairs person fields with audit columns. FechaAlta and IdUsuarioAlta are required value
    /// types, while the modification and deletion pairs are nullable and stay null until set.
    /// NombreCompleto is a separate string, and nothing here derives it from Nombre and the two
    /// surname properties.
    /// </summary>
    public class csp_ListaBuscarAbogados_Result
    {
        public int id { get; set; }
        /// <summary>
        /// idUsuario is Nullable&lt;int&gt; here but a plain int in csp_ListaBuscarActorJL_Result
        /// and both delegate classes. Copying from this class into those needs a null check, or
        /// .Value, which throws on null.
        /// </summary>
        public Nullable<int> idUsuario { get; set; }
        public string Usuario { get; set; }
        public string numRegistro { get; set; }
        public string Nombre { get; set; }
        public string ApellidoPaterno { get; set; }
        public string ApellidoMaterno { get; set; }
        public string CedulaProfesional { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        /// <summary>
        /// Activo is a plain bool, so an instance that was never assigned reads false.
        /// </summary>
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public string correoActual { get; set; }
        public string NombreCompleto { get; set; }
    }

    /// <summary>
    /// Uses the same audit layout as the lawyer search row but different names: FechaModif,
    /// FechaBaja, idUsuarioModif and idUsuarioBaja. A name-based copy between the two classes
    /// leaves those fields unmatched.
    /// </summary>
    public class csp_ListaBuscarActorJL_Result
    {

        public int id { get; set; }
        public int idUsuario { get; set; }
        public string nombre { get; set; }
        public string primerApellido { get; set; }
        public string segundoApellido { get; set; }
        public string RFC { get; set; }
        public string CURP { get; set; }
        /// <summary>
        /// tipoPersona is a bare int with no enum or range check in this class, and an unset
        /// instance holds 0.
        /// </summary>
        public int tipoPersona { get; set; }
        public string correo { get; set; }
        public string domicilio { get; set; }
        public string telefono { get; set; }
        public string usuario { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
        public string NombreCompleto { get; set; }
    }

    /// <summary>
    /// csp_ListaBuscarDelegados_Result and csp_ListaDelegados_Result declare identical properties
    /// in the same order, so one can be copied to the other field by field without conversion.
    /// Adding a property to only one of them breaks that match.
    /// </summary>
    public class csp_ListaBuscarDelegados_Result
    {
        public int id { get; set; }
        public int idUsuario { get; set; }
        public string Dependencia { get; set; }
        public string NoOficio { get; set; }
        /// <summary>
        /// FechaOficio is non-nullable, so a missing value shows up as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime FechaOficio { get; set; }
        public string Correo { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string usuario { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
    }

    /// <summary>
    /// Shape twin of csp_ListaBuscarDelegados_Result. A change to either class should be made to
    /// both.
    /// </summary>
    public class csp_ListaDelegados_Result
    {


        public int id { get; set; }
        public int idUsuario { get; set; }
        public string Dependencia { get; set; }
        public string NoOficio { get; set; }
        public System.DateTime FechaOficio { get; set; }
        public string Correo { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string usuario { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModif { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> idUsuarioModif { get; set; }
        public Nullable<int> idUsuarioBaja { get; set; }
    }

    /// <summary>
    /// Has every property of csp_ListaExpedientePorSala_Result except idSala. FechaAlta is the only
    /// non-nullable date, while Fecha and FechaAceptado may be null.
    /// </summary>
    public class csp_listaCitasExpedientes_Result
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string NumExpediente { get; set; }
        /// <summary>
        /// Aceptado has three states: true, false and null. `row.Aceptado == true` treats null as
        /// not accepted, while `row.Aceptado != false` treats null as accepted, so the comparison
        /// chosen decides where pending rows land.
        /// </summary>
        public Nullable<bool> Aceptado { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<int> idHorario { get; set; }
        public Nullable<int> idUbicacion { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaAceptado { get; set; }
        /// <summary>
        /// Hora and Ubicacion are text kept alongside idHorario and idUbicacion, and nothing in
        /// this class keeps each id and its text in agreement.
        /// </summary>
        public string Hora { get; set; }
        public string Ubicacion { get; set; }
        public Nullable<bool> UbicacionActivo { get; set; }
    }


    public class csp_ListaExpedientePorSala_Result
    {

        public int id { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string NumExpediente { get; set; }
        /// <summary>
        /// idSala is Nullable&lt;int&gt;, unlike the long used in the cuaderno classes. Assigning a
        /// long here needs an explicit cast, and values above int.MaxValue do not fit.
        /// </summary>
        public Nullable<int> idSala { get; set; }
        public Nullable<bool> Aceptado { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<int> idHorario { get; set; }
        public Nullable<int> idUbicacion { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaAceptado { get; set; }
        public string Hora { get; set; }
        public string Ubicacion { get; set; }
        public Nullable<bool> UbicacionActivo { get; set; }

    }
    /// <summary>
    /// Has no single id property. idNumExpediente is an int, while other classes carry the case as
    /// the string numExpediente, so the two cannot be compared directly.
    /// </summary>
    public class csp_ListaDocumentosExpediente_Result
    {
        public int idTipoDoc { get; set; }
        public int idNumExpediente { get; set; }
        public string RutaRemota { get; set; }
        /// <summary>
        /// FechaAregado must be used with exactly this spelling by any name-based binding or
        /// serializer.
        /// </summary>
        public System.DateTime FechaAregado { get; set; }
        public string Descripcion { get; set; }
    }


    /// <summary>
    /// Every value-type property here is nullable, including id. Using id as a dictionary key, or
    /// in arithmetic, needs a HasValue check first.
    /// </summary>
    public class csp_listaCitas_Result
    {
        public Nullable<int> id { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public Nullable<int> idHorario { get; set; }
        public Nullable<bool> Activo { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public Nullable<System.DateTime> FechaAlta { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto { get; set; }
        public string Hora { get; set; }
    }
    public class csp_ListaExpedienteMagistados_Result
    {

            public int id { get; set; }
            public string numExpediente { get; set; }
            public string Actor { get; set; }
            public string Autoridad { get; set; }
            public Nullable<System.DateTime> FechaRadicacion { get; set; }
            public Nullable<int> idActoImpugnado { get; set; }
            public string Acto { get; set; }
            public string EstadoProcesal { get; set; }
            public Nullable<int> ObservacionesSinLeer { get; set; }
            public Nullable<int> idTipoDemanda { get; set; }
            /// <summary>
            /// idSala is Nullable&lt;long&gt;, so rows with no value read null, and grouping by
            /// idSala collects them all under a single null key.
            /// </summary>
            public Nullable<long> idSala { get; set; }
            public string TOCA { get; set; }
    }

    /// <summary>
    /// csp_ListaCuadernoAcumulacion_Result and csp_ListaCuadernoIncInterrup_Result declare the same
    /// properties, and csp_ListaCuadernoIncidenteNotif_Result adds only Incidentista. One
    /// name-based display or mapping routine can serve all three.
    /// </summary>
    public class csp_ListaCuadernoAcumulacion_Result
    {
            public string NumCuaderno { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public string Descripcion { get; set; }
            /// <summary>
            /// idCuaderno is a plain int in this family but Nullable&lt;int&gt; in the amparo and
            /// antecedentes classes. A list that merges both families must widen it to int?.
            /// </summary>
            public int idCuaderno { get; set; }
            public string Acto { get; set; }
            /// <summary>
            /// idSala is a non-nullable long here and an int in csp_ListaCuadernoAuxiliar_Result.
            /// int widens to long implicitly, but long to int needs an explicit cast.
            /// </summary>
            public long idSala { get; set; }
            public string Sala { get; set; }
            public System.DateTime FechaInicio { get; set; }
    }

    /// <summary>
    /// Shares twelve properties with csp_ListaCuadernoAntecedentes_Result, from idExpediente
    /// through FechaInicio. It adds NumJuicioAmparo, SalaPonente, MagistradoPonente and Asunto,
    /// where that class has NumCuaderno and NumOficio instead.
    /// </summary>
    public class csp_ListaCuadernoAmparoDirecto_Result
    {
            public int idExpediente { get; set; }
            public string numExpediente { get; set; }
            public string TOCAS { get; set; }
            public long idPrimera { get; set; }
            /// <summary>
            /// FechaSentencia is nullable while idPrimera is a required long, so a row can
            /// reference idPrimera with no sentence date.
            /// </summary>
            public Nullable<System.DateTime> FechaSentencia { get; set; }
            public int idPromocion { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public string Parte { get; set; }
            public string NumJuicioAmparo { get; set; }
            public Nullable<int> idCuaderno { get; set; }
            public string Observaciones { get; set; }
            public Nullable<System.DateTime> FechaInicio { get; set; }
            public string SalaPonente { get; set; }
            public string MagistradoPonente { get; set; }
            public string Asunto { get; set; }
    }

    /// <summary>
    /// Compared with the amparo directo row, it lacks TOCAS, idPrimera, FechaSentencia and the two
    /// ponente fields, and carries a single Magistrado string instead.
    /// </summary>
    public class csp_ListaCuadernoAmparoIndirecto_Result
    {
            public int idExpediente { get; set; }
            public string numExpediente { get; set; }
            public int idPromocion { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public string Magistrado { get; set; }
            public string Parte { get; set; }
            public string NumJuicioAmparo { get; set; }
            public Nullable<int> idCuaderno { get; set; }
            public string Observaciones { get; set; }
            public Nullable<System.DateTime> FechaInicio { get; set; }
            public string Asunto { get; set; }
    }

    /// <summary>
    /// Keeps the amparo directo core but replaces NumJuicioAmparo, the ponente fields and Asunto
    /// with NumCuaderno and NumOficio.
    /// </summary>
    public class csp_ListaCuadernoAntecedentes_Result
    {
            public int idExpediente { get; set; }
            public string numExpediente { get; set; }
            public string TOCAS { get; set; }
            public long idPrimera { get; set; }
            public Nullable<System.DateTime> FechaSentencia { get; set; }
            public int idPromocion { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public string Parte { get; set; }
            public string NumCuaderno { get; set; }
            public Nullable<int> idCuaderno { get; set; }
            public string Observaciones { get; set; }
            public Nullable<System.DateTime> FechaInicio { get; set; }
            public string NumOficio { get; set; }
    }

    /// <summary>
    /// The only cuaderno class with its own Activo flag and audit columns. Its idSala is an int,
    /// unlike the long in the other cuaderno classes. Tipo is a bare int with no declared set of
    /// values.
    /// </summary>
    public class csp_ListaCuadernoAuxiliar_Result
    {

            public int id { get; set; }
            public int idSala { get; set; }
            public int Tipo { get; set; }
            public string NumExpediente { get; set; }
            public string NoCuaderno { get; set; }
            public string Promovente { get; set; }
            public string NumOficio { get; set; }
            /// <summary>
            /// FechaInicio and FechaAlta are both non-nullable, so an unset instance carries
            /// DateTime.MinValue in each.
            /// </summary>
            public System.DateTime FechaInicio { get; set; }
            public string InfoPromovente { get; set; }
            public string Descripcion { get; set; }
            public bool Activo { get; set; }
            public System.DateTime FechaAlta { get; set; }
            public Nullable<System.DateTime> FechaModificacion { get; set; }
            public Nullable<System.DateTime> FechaEliminacion { get; set; }
            public int IdUsuarioAlta { get; set; }
            public Nullable<int> IdUsuarioModificacion { get; set; }
            public Nullable<int> IdUsuarioEliminacion { get; set; }
            public string Sala { get; set; }
    }

    /// <summary>
    /// Has every property of csp_ListaCuadernoInejecucion_Result in the same order, plus
    /// NumOficioUni. NumOficio and FechaInicio come earlier here than in the acumulación-style
    /// classes, which matters only to code that reads by position.
    /// </summary>
    public class csp_ListaCuadernoEjecucion_Result
    {
            public string NumCuaderno { get; set; }
            public string NumOficio { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public System.DateTime FechaInicio { get; set; }
            public string Descripcion { get; set; }
            public int idCuaderno { get; set; }
            public string Acto { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public string NumOficioUni { get; set; }
    }

    public class csp_ListaCuadernoIncidenteNotif_Result
    {
            public string NumCuaderno { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public string Descripcion { get; set; }
            public int idCuaderno { get; set; }
            public string Acto { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public System.DateTime FechaInicio { get; set; }
            /// <summary>
            /// Incidentista is the one property this class adds to the shape of
            /// csp_ListaCuadernoAcumulacion_Result.
            /// </summary>
            public string Incidentista { get; set; }
    }

    public class csp_ListaCuadernoIncInterrup_Result
    {
            public string NumCuaderno { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public string Descripcion { get; set; }
            public int idCuaderno { get; set; }
            public string Acto { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
            public System.DateTime FechaInicio { get; set; }
    }

    public class csp_ListaCuadernoInejecucion_Result
    {
            public string NumCuaderno { get; set; }
            public string NumOficio { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public System.DateTime FechaInicio { get; set; }
            public string Descripcion { get; set; }
            public int idCuaderno { get; set; }
            public string Acto { get; set; }
            public long idSala { get; set; }
            public string Sala { get; set; }
    }

    /// <summary>
    /// Its first nine properties match csp_ListaAcuerdo_Result in name, type and order. Parte,
    /// NombreParte and the nullable FechaNotificacion are appended, so an acuerdo row maps into
    /// this class with those three left at null.
    /// </summary>
    public class csp_ListaNotificacion_Result
    {
            /// <summary>
            /// Num is Nullable&lt;long&gt;. Turning it into an int needs a null check and an
            /// explicit cast, and a value above int.MaxValue does not fit.
            /// </summary>
            public Nullable<long> Num { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public System.DateTime FechaAcuerdo { get; set; }
            public string Actuario { get; set; }
            public System.DateTime FechaAlta { get; set; }
            public string Sala { get; set; }
            public int idAcuerdo { get; set; }
            public string Parte { get; set; }
            public string NombreParte { get; set; }
            public Nullable<System.DateTime> FechaNotificacion { get; set; }
    }

    /// <summary>
    /// csp_ListaPrimeraIns_area_new_Result1 and csp_ListaPrimeraIns_area_new_Result2 are identical
    /// in every property, type and order, so a change to one should be made to both.
    /// </summary>
    public class csp_ListaPrimeraIns_area_new_Result1
    {

            public long id { get; set; }
            public string NumExpediente { get; set; }
            public string Actor { get; set; }
            public string Autoridad { get; set; }
            public string Acto_Impugnado { get; set; }
            public long id_Sala { get; set; }
            public string Area { get; set; }
            public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
            public long id_Proyectista { get; set; }
            public string Proyectista { get; set; }
            public string Expediente { get; set; }
            public string Sentencia_Primera { get; set; }
            public string Sentencia_Primera_Pub { get; set; }
            public Nullable<int> id_Resolucion { get; set; }
            public System.DateTime FechaTurno { get; set; }
            public System.DateTime FechaTermino { get; set; }
            public string Sentido_Resolucion { get; set; }
            /// <summary>
            /// Impugnado is a bool but Fecha_impugando is a non-nullable DateTime, so a row with
            /// Impugnado false still holds a date, DateTime.MinValue if none was assigned. Test
            /// Impugnado before showing that date.
            /// </summary>
            public bool Impugnado { get; set; }
            public System.DateTime Fecha_impugando { get; set; }
            public string SentidoTOCA { get; set; }
    }

    public class csp_ListaPrimeraIns_area_new_Result2
    {

            public long id { get; set; }
            public string NumExpediente { get; set; }
            public string Actor { get; set; }
            public string Autoridad { get; set; }
            public string Acto_Impugnado { get; set; }
            public long id_Sala { get; set; }
            public string Area { get; set; }
            public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
            public long id_Proyectista { get; set; }
            public string Proyectista { get; set; }
            public string Expediente { get; set; }
            public string Sentencia_Primera { get; set; }
            public string Sentencia_Primera_Pub { get; set; }
            public Nullable<int> id_Resolucion { get; set; }
            public System.DateTime FechaTurno { get; set; }
            public System.DateTime FechaTermino { get; set; }
            public string Sentido_Resolucion { get; set; }
            public bool Impugnado { get; set; }
            public System.DateTime Fecha_impugando { get; set; }
            public string SentidoTOCA { get; set; }
    }

    /// <summary>
    /// Matches csp_ListaSegunda_Ins_new_Result except for id_Proyectista, which is
    /// Nullable&lt;long&gt; here and long there. Copying across with GetValueOrDefault() turns a
    /// null into 0.
    /// </summary>
    public class csp_ListaSegunda_Ins_area_new_Result
    {
            public long id { get; set; }
            public string NumExpediente { get; set; }
            public string TOCA { get; set; }
            public string Actor { get; set; }
            public string Acto_Impugnado { get; set; }
            public long id_Sala { get; set; }
            public string Area { get; set; }
            public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
            public Nullable<long> id_Proyectista { get; set; }
            public string Proyectista { get; set; }
            public string Segunda_Sentencia { get; set; }
            public string Segunda_Sentencia_Pub { get; set; }
            public Nullable<int> id_Resolucion2 { get; set; }
            /// <summary>
            /// FechaTurno and FechaTermino are nullable in both second-instance classes but
            /// non-nullable in the first-instance classes, so code shared by both must lift them to
            /// DateTime?.
            /// </summary>
            public Nullable<System.DateTime> FechaTurno { get; set; }
            public Nullable<System.DateTime> FechaTermino { get; set; }
            public string Sentido_Resolucion2 { get; set; }
    }

    public class csp_ListaSegunda_Ins_new_Result
    {
            public long id { get; set; }
            public string NumExpediente { get; set; }
            public string TOCA { get; set; }
            public string Actor { get; set; }
            public string Acto_Impugnado { get; set; }
            public long id_Sala { get; set; }
            public string Area { get; set; }
            public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
            public long id_Proyectista { get; set; }
            public string Proyectista { get; set; }
            public string Segunda_Sentencia { get; set; }
            public string Segunda_Sentencia_Pub { get; set; }
            public Nullable<int> id_Resolucion2 { get; set; }
            public Nullable<System.DateTime> FechaTurno { get; set; }
            public Nullable<System.DateTime> FechaTermino { get; set; }
            public string Sentido_Resolucion2 { get; set; }
    }

    /// <summary>
    /// Differs from csp_ListaOficioSpomexActuario_Result in three ways: NumOficio is a string here
    /// and Nullable&lt;int&gt; there, FechaInicio is nullable here only, and the user field is
    /// named ApartadoPor here and UsadoPor there. Only numExpediente and NombreParte copy across
    /// unchanged.
    /// </summary>
    public class csp_ListaOficioActuario_Result
    {
            public string NumOficio { get; set; }
            public Nullable<System.DateTime> FechaInicio { get; set; }
            public string numExpediente { get; set; }
            public string ApartadoPor { get; set; }
            public string NombreParte { get; set; }
    }

    public class csp_ListaOficioSpomexActuario_Result
    {
            /// <summary>
            /// When converting to the string form, NumOficio?.ToString() gives "42" for 42 and null
            /// for no value. NumOficio.ToString() on an empty Nullable&lt;int&gt; gives an empty
            /// string instead, so the two calls mark a missing number differently.
            /// </summary>
            public Nullable<int> NumOficio { get; set; }
            public System.DateTime FechaInicio { get; set; }
            public string numExpediente { get; set; }
            public string UsadoPor { get; set; }
            public string NombreParte { get; set; }
    }


    /// <summary>
    /// Holds before-and-after pairs of case number, sala id and name, and mesa id and name, plus
    /// the user who reassigned the case.
    /// </summary>
    public class csp_ListareasignacionExpediente_Result
    {
            public int id { get; set; }
            public string NumExpedienteActual { get; set; }
            /// <summary>
            /// idSalaActual and idSalaAnterior are long while the mesa ids are int.
            /// </summary>
            public long idSalaActual { get; set; }
            public string SalaActual { get; set; }
            public int idMesaActual { get; set; }
            public string MesaActual { get; set; }
            public string NumExpedienteOriginal { get; set; }
            public long idSalaAnterior { get; set; }
            public string SalaAnterior { get; set; }
            public int idMesaAnterior { get; set; }
            public string MesaAnterior { get; set; }
            /// <summary>
            /// idUsuario is a long here, while other classes hold user ids as int, so assigning it
            /// to those needs an explicit cast.
            /// </summary>
            public long idUsuario { get; set; }
            public string UsuarioReasigno { get; set; }
            public string Observaciones { get; set; }
    }


    //Lista  de boletin 
    public class csp_ListaBoletin_Result
    {
            /// <summary>
            /// numero is a nullable long kept apart from idBoletin and id, and nothing in the class
            /// ties these three together.
            /// </summary>
            public Nullable<long> numero { get; set; }
            public int idBoletin { get; set; }
            public int idAcuerdo { get; set; }
            public int idPromocion { get; set; }
            public int idExpediente { get; set; }
            public int idSala { get; set; }
            public string Sala { get; set; }
            public int id { get; set; }
            public string numExpediente { get; set; }
            public string Actor { get; set; }
            public string Autoridad { get; set; }
            /// <summary>
            /// DescripciónAcuerdo has an accented identifier, which is legal in C#. Name-based
            /// binding and serializers see it exactly as written, accent included.
            /// </summary>
            public string DescripciónAcuerdo { get; set; }
            public System.DateTime FechaAcuerdo { get; set; }
            public string Sintesis { get; set; }
            public System.DateTime FechaBoletin { get; set; }
            /// <summary>
            /// AutorizadoWeb is Nullable&lt;bool&gt; here but a plain bool in
            /// csp_ListaBoletinNotificado_Result. Copying with GetValueOrDefault() turns null into
            /// false.
            /// </summary>
            public Nullable<bool> AutorizadoWeb { get; set; }
            public Nullable<int> idExterno { get; set; }
    }

    //Lista  de los boletin Notificados
    public class csp_ListaBoletinNotificado_Result
    {

        /// <summary>
        /// Repeats every csp_ListaBoletin_Result property in the same order, except that
        /// AutorizadoWeb is non-nullable, and appends ParteNotificada and Notificado.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public int idBoletin { get; set; }
        public int idAcuerdo { get; set; }
        public int idPromocion { get; set; }
        public int idExpediente { get; set; }
        public int idSala { get; set; }
        public string Sala { get; set; }
        public int id { get; set; }
        public string numExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string DescripciónAcuerdo { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public string Sintesis { get; set; }
        public System.DateTime FechaBoletin { get; set; }
        public bool AutorizadoWeb { get; set; }
        public Nullable<int> idExterno { get; set; }
        public string ParteNotificada { get; set; }
        /// <summary>
        /// Notificado holds a nullable DateTime, not a flag, so null means no date was assigned.
        /// </summary>
        public Nullable<System.DateTime> Notificado { get; set; }
    }

    //Lista  de los acuerdos 
    public class csp_ListaAcuerdo_Result
    {
            public Nullable<long> Num { get; set; }
            public string numExpediente { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            /// <summary>
            /// FechaAcuerdo and FechaAlta are non-nullable, so unset rows carry DateTime.MinValue
            /// in both.
            /// </summary>
            public System.DateTime FechaAcuerdo { get; set; }
            public string Actuario { get; set; }
            public System.DateTime FechaAlta { get; set; }
            public string Sala { get; set; }
            public int idAcuerdo { get; set; }
    }

    /// <summary>
    /// Combines sentence data, audit columns and text columns. SentidoResolucion is a nullable int
    /// next to the string Sentido, and nothing here keeps the two consistent.
    /// </summary>
    public class csp_ListaAmparosIndirectos_Result
    {
            public int id { get; set; }
            public int idTipoSentencia { get; set; }
            public int idPromocion { get; set; }
            public int idProyectista { get; set; }
            public Nullable<int> SentidoResolucion { get; set; }
            public System.DateTime FechaTurno { get; set; }
            public System.DateTime FechaTermino { get; set; }
            /// <summary>
            /// FechaEnvioProy is required, while FechaReciboProy, FechaResolucion and
            /// FechaEventoresolucion may be null.
            /// </summary>
            public System.DateTime FechaEnvioProy { get; set; }
            public Nullable<System.DateTime> FechaReciboProy { get; set; }
            public Nullable<System.DateTime> FechaResolucion { get; set; }
            public Nullable<System.DateTime> FechaEventoresolucion { get; set; }
            public Nullable<int> idUsuarioSentencia { get; set; }
            public bool Activo { get; set; }
            public System.DateTime FechaAlta { get; set; }
            public Nullable<System.DateTime> FechaModificacion { get; set; }
            public Nullable<System.DateTime> FechaEliminacion { get; set; }
            public int IdUsuarioAlta { get; set; }
            public Nullable<int> IdUsuarioModificacion { get; set; }
            public Nullable<int> IdUsuarioEliminacion { get; set; }
            public int idExpediente { get; set; }
            public string numExpediente { get; set; }
            public string Quejoso { get; set; }
            public string Proyectista { get; set; }
            public string RutaRemota { get; set; }
            public string Sentido { get; set; }
    }


    /// <summary>
    /// Holds sala and mesa as lower-case text next to a long idSala, plus dates that are all
    /// nullable.
    /// </summary>
    public class csp_Lista_ExpedienteMesaSuperior_Result
    {
            public int id { get; set; }
            public string numExpediente { get; set; }
            public int Consecutivo { get; set; }
            public string sala { get; set; }
            public long idSala { get; set; }
            public string TipoDemanda { get; set; }
            public string mesa { get; set; }
            public string ActoImpugnado { get; set; }
            /// <summary>
            /// PAcumulado is a plain bool that reads false when unset, while TotalAnexos is
            /// nullable, so a missing count differs from 0.
            /// </summary>
            public bool PAcumulado { get; set; }
            public Nullable<int> TotalAnexos { get; set; }
            public string Actores { get; set; }
            public string Autoridades { get; set; }
            public Nullable<System.DateTime> FechaRecepcion { get; set; }
            public string EtapaProcesal { get; set; }
            public Nullable<System.DateTime> FechaEnvioSala { get; set; }
            public Nullable<System.DateTime> FechaRecepcionSala { get; set; }
            public Nullable<System.DateTime> FechaSolicitud { get; set; }
            /// <summary>
            /// idUsuarioAlta here is Nullable&lt;int&gt; with a lower-case i, unlike the required
            /// IdUsuarioAlta in the audit-style classes. C# names are case-sensitive, so a
            /// name-based mapping treats them as different properties unless the mapper ignores
            /// case.
            /// </summary>
            public Nullable<int> idUsuarioAlta { get; set; }
            public Nullable<long> idSalaAlta { get; set; }
        }

}
