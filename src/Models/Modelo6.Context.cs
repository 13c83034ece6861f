namespace Reexpediciones.Models
{
    using System;

    using System.Data.Entity.Core.Objects;

    #pragma warning disable 1591

    public partial class SISEJ_ListaAcuerdos
    {
        public int id { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        /// <summary>
        /// Non-nullable here but nullable in the procedure result types. Code that copies between
        /// them has to handle null.
        /// </summary>
        public System.DateTime FechaAcuerdo { get; set; }

        public System.DateTime FechaRegistro { get; set; }

        public int Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public string Archivo { get; set; }
    }

    public partial class sp_BOLObtieneListaFecha_Result
    {
        public int idLista { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        public Nullable<System.DateTime> FechaAcuerdo { get; set; }

        public Nullable<System.DateTime> FechaRegistro { get; set; }

        public Nullable<int> Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public Nullable<bool> Autorizado_Web { get; set; }
    }

    public partial class sp_buscaLista_Result
    {
        public int idLista { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        public Nullable<System.DateTime> FechaAcuerdo { get; set; }

        public Nullable<System.DateTime> FechaRegistro { get; set; }

        public Nullable<int> Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public Nullable<bool> Autorizado_Web { get; set; }

        /// <summary>
        /// Id comes after idLista and is a separate column from the joined table, so it is not the
        /// list row's key.
        /// </summary>
        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NombreMagistrado { get; set; }

        public string NombreSecretarioAcuerdos { get; set; }
    }

    public partial class sp_buscaLista_Simple_mes_Result
    {
        public int idLista { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        public Nullable<System.DateTime> FechaAcuerdo { get; set; }

        public Nullable<System.DateTime> FechaRegistro { get; set; }

        public Nullable<int> Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public Nullable<bool> Autorizado_Web { get; set; }

        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NombreMagistrado { get; set; }

        public string NombreSecretarioAcuerdos { get; set; }
    }

    public partial class sp_buscaLista_Simple_Result
    {
        public int idLista { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        public Nullable<System.DateTime> FechaAcuerdo { get; set; }

        public Nullable<System.DateTime> FechaRegistro { get; set; }

        public Nullable<int> Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public Nullable<bool> Autorizado_Web { get; set; }

        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NombreMagistrado { get; set; }

        public string NombreSecretarioAcuerdos { get; set; }
    }

    public partial class sp_ListaCriterios_Result
    {
        /// <summary>
        /// idUsuario and idSala are long, while the criterion tables use int. Narrowing them needs
        /// a cast.
        /// </summary>
        public int id { get; set; }

        public string Proyectista { get; set; }

        public string Rubro { get; set; }

        public long idUsuario { get; set; }

        public string Sala { get; set; }

        public long idSala { get; set; }

        public string Contenido { get; set; }
    }

    public partial class sp_ListaUsuarios_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        /// <summary>
        /// Carries the stored password column to the caller. Keep this out of views and serialized
        /// output.
        /// </summary>
        public string Contrasena { get; set; }

        public string Nombre { get; set; }

        public long idArea { get; set; }

        public bool Activo { get; set; }

        public System.DateTime Fecha_Creacion { get; set; }

        public Nullable<System.DateTime> Fecha_Modif { get; set; }

        public Nullable<System.DateTime> Fecha_Elim { get; set; }

        public Nullable<long> idRol { get; set; }

        public long id1 { get; set; }

        public string Nombre1 { get; set; }

        public string Descripcion { get; set; }

        public long id2 { get; set; }

        public string Nombre2 { get; set; }

        public Nullable<long> Encargado { get; set; }

        public string Nombre_Abreviado { get; set; }
    }

    public partial class sp_Login_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        public string Nombre_Usuario { get; set; }

        public long idArea { get; set; }

        public Nullable<long> idRol { get; set; }

        public string Rol { get; set; }

        public long idPermiso { get; set; }

        public string Permiso { get; set; }

        public string Nombre_Abreviado { get; set; }

        public long id1 { get; set; }

        public string Usuario1 { get; set; }

        /// <summary>
        /// The credential column returned by the join. Do not expose it beyond the login check.
        /// </summary>
        public string Contrasena { get; set; }

        public string Nombre { get; set; }

        public long idArea1 { get; set; }

        public bool Activo { get; set; }

        public System.DateTime Fecha_Creacion { get; set; }

        public Nullable<System.DateTime> Fecha_Modif { get; set; }

        public Nullable<System.DateTime> Fecha_Elim { get; set; }

        public Nullable<long> idRol1 { get; set; }

        public long id2 { get; set; }

        public string Nombre1 { get; set; }

        public string Descripcion { get; set; }

        public long id3 { get; set; }

        public long idRol2 { get; set; }

        public long idPermiso1 { get; set; }

        public long id4 { get; set; }

        public string Nombre2 { get; set; }

        public string Descripcion1 { get; set; }

        public long id5 { get; set; }

        public string Nombre3 { get; set; }

        public Nullable<long> Encargado { get; set; }

        public string Nombre_Abreviado1 { get; set; }
    }

    public partial class sp_Login_velvara_Result
    {
        public long id { get; set; }

        public string Usuario { get; set; }

        public string Nombre_Usuario { get; set; }

        public long idArea { get; set; }

        public Nullable<long> idRol { get; set; }

        public string Rol { get; set; }

        public long idPermiso { get; set; }

        public string Permiso { get; set; }

        public string Nombre_Abreviado { get; set; }
    }

    public partial class sp_ObtenerCriterio_Result
    {
        public int id { get; set; }

        public int idProyectista { get; set; }

        public string Rubro { get; set; }

        public string Contenido { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }
    }

    public partial class sp_ObtenerPrecedente_Otros_Result
    {
        public int id { get; set; }

        public int idCriterio { get; set; }

        public string OrganoJurisdiccional { get; set; }

        public string EnlaceElectronico { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }
    }

    public partial class sp_ObtenerPrecedente_Primera_Result
    {
        public int id { get; set; }

        public int idCriterio { get; set; }

        public string NumExpediente { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public int idDocumento { get; set; }

        public string RutaRemota { get; set; }

        public string archivo { get; set; }
    }

    public partial class sp_ObtenerPrecedente_Superior_Result
    {
        public int id { get; set; }

        public int idCriterio { get; set; }

        public string TOCA { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public int idDocumento { get; set; }

        public string RutaRemota { get; set; }

        public string archivo { get; set; }
    }

    public partial class sp_ObtenerPrecedente_Tesis_Result
    {
        public int id { get; set; }

        /// <summary>
        /// Nullable, unlike the other precedent results, so a thesis can exist without a criterion.
        /// </summary>
        public Nullable<int> idCriterio { get; set; }

        public string Rubro { get; set; }

        public string Epoca { get; set; }

        public string Organo { get; set; }

        /// <summary>
        /// Non-nullable int, so a missing registration value reads as 0 instead of null.
        /// </summary>
        public int Registro { get; set; }

        public string Enlace { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }
    }

    public partial class sp_ObterCriteriosAprobacion_Result
    {
        public int id { get; set; }

        public int idProyectista { get; set; }

        public string Rubro { get; set; }

        public string Contenido { get; set; }

        /// <summary>
        /// Revisado is nullable while Aprobado is not, so "not yet reviewed" is distinct from
        /// "reviewed and rejected".
        /// </summary>
        public Nullable<bool> Revisado { get; set; }

        public bool Aprobado { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public int idSesion { get; set; }

        public string Sesion { get; set; }

        /// <summary>
        /// A string here, while the session tables store TipoSesion as an int. The procedure
        /// returns a description, not the code.
        /// </summary>
        public string Tiposesion { get; set; }

        public System.DateTime FechaSesion { get; set; }

        public bool Revisada { get; set; }

        public string Proyectista { get; set; }

        public long idUsuario { get; set; }

        public string Sala { get; set; }

        public long idSala { get; set; }
    }

    public partial class tb_Cedula_Profesional
    {
        public int id { get; set; }

        public string Nombre { get; set; }

        public string ApPaterno { get; set; }

        public string ApMaterno { get; set; }

        public string Direccion { get; set; }

        public string Telefono { get; set; }

        public string CorreoE { get; set; }

        public string CorreoE_Alt { get; set; }

        public string CedulaProfesional { get; set; }

        public string Ruta_Ine_F { get; set; }

        public string Ruta_Ine_T { get; set; }

        public string CURP { get; set; }

        public string Cedula_F { get; set; }

        public string Cedulo_T { get; set; }

        public System.DateTime Fecha_Registro { get; set; }

        /// <summary>
        /// The accented property name must match the column exactly. Renaming either side breaks
        /// the mapping.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Validación { get; set; }

        /// <summary>
        /// Nullable status, so a record can be registered and still carry no status.
        /// </summary>
        public Nullable<int> Estatus { get; set; }
    }

    public partial class tb_defensoria_enlinea
    {
        public long id { get; set; }

        public string nombre { get; set; }

        public string email { get; set; }

        public string descripcion { get; set; }

        public string municipio_estado { get; set; }

        public string telefono { get; set; }

        public System.DateTime fecha_solicitud { get; set; }
    }

    public partial class tb_usuarios
    {
        public int id { get; set; }

        public string Usuario { get; set; }

        /// <summary>
        /// Stores the Contrasena column as read. Its handling is left to the callers.
        /// </summary>
        public string Contrasena { get; set; }
    }
}
