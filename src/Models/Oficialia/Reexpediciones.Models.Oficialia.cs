namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class DocumentoJson
    {
        /// <summary>
        /// id and IdUsuarioAgregado are long while the other ids are int. idAnexo is nullable, so a
        /// row may carry no annex id. When serialized by name, these property names are the keys,
        /// FechaAregado included as spelled.
        /// </summary>
        public long id { get; set; }
        public int idTipoDoc { get; set; }
        public int idNumExpediente { get; set; }
        public Nullable<int> idAnexo { get; set; }
        public string RutaRemota { get; set; }
        public string RutaRemotaPub { get; set; }
        public System.DateTime FechaAregado { get; set; }
        public long IdUsuarioAgregado { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class Autoridad
    {
        /// <summary>
        /// This Autoridad shares its name with the class that TOCAS references in
        /// Reexpediciones.Models. Code importing both namespaces must qualify which one it means.
        /// The key here is Id, not id.
        /// </summary>
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public Nullable<int> IdDependencia { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class ListaDiaria
    {
        /// <summary>
        /// idSala is a nullable long while sala is a plain string, so a row may carry a room name
        /// with no id. Grouping by idSala puts such rows under null.
        /// </summary>
        public int id { get; set; }
        public string numExpediente { get; set; }
        public int Consecutivo { get; set; }
        public string sala { get; set; }
        public Nullable<long> idSala { get; set; }
        public string TipoDemanda { get; set; }
        public string mesa { get; set; }
        public string ActoImpugnado { get; set; }
        public Nullable<int> TotalAnexos { get; set; }
        public string Actores { get; set; }
        public string Autoridades { get; set; }
        public Nullable<System.DateTime> FechaRecepcion { get; set; }
        public string EtapaProcesal { get; set; }
        public Nullable<System.DateTime> FechaEnvioSala { get; set; }
        public Nullable<System.DateTime> FechaSolicitud { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Actor
    {
        /// <summary>
        /// Each row links to its case only through idExpediente, so several rows may share one
        /// case, and the list for a case comes from grouping on it.
        /// </summary>
        public int idExpediente { get; set; }
        public string Actor { get; set; }
        public string TipoPersona { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Anexo
    {
        /// <summary>
        /// numero is a nullable long, so an ascending sort places rows without a number first.
        /// Fecha is nullable while FechaRecepcion is always set.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public string TipoAnexo { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
        public string Etapa { get; set; }
        public int idEtapaP { get; set; }
        public string Presento { get; set; }
        public System.DateTime FechaRecepcion { get; set; }
        public int idAnexo { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_AnexosExhorto
    {
        /// <summary>
        /// FechaAnexo is non-nullable, unlike rpt_Anexo.Fecha, so every row here has a date.
        /// </summary>
        public Nullable<long> numero { get; set; }
        public System.DateTime FechaAnexo { get; set; }
        public int Cantidad { get; set; }
        public int Copias { get; set; }
        public string Observaciones { get; set; }
        public string Anexo { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Autoridad
    {
        /// <summary>
        /// Linked to its case only by idExpediente, like rpt_Actor.
        /// </summary>
        public int idExpediente { get; set; }
        public string Dependencia { get; set; }
        public string Autoridad { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_AutoridadSustanciadora
    {
        /// <summary>
        /// Linked to its case only by idExpediente, like rpt_Actor.
        /// </summary>
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAmpDir
    {
        /// <summary>
        /// Same columns as rpt_CuadAnte, except that NumJuicioAmparo, SalaPonente,
        /// MagistradoPonente and Asunto take the place of NumCuaderno. FechaInicio is nullable here
        /// but required in rpt_CuadEjec and rpt_CuadInej.
        /// </summary>
        public int idExpediente { get; set; }
        public string numExpediente { get; set; }
        public string TOCAS { get; set; }
        public long idPrimera { get; set; }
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
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAmpInd
    {
        /// <summary>
        /// Unlike rpt_CuadAmpDir, this row carries no TOCAS, idPrimera or FechaSentencia, and it
        /// names a single Magistrado.
        /// </summary>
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
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadAnte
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
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadEjec
    {
        /// <summary>
        /// Same shape as rpt_CuadInej plus NumOficioUni, so code filling both can share every other
        /// assignment.
        /// </summary>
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
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_CuadInej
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
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Exhorto
    {
        public int idExhorto { get; set; }
        public int Consecutivo { get; set; }
        public string NoJuicio { get; set; }
        public int CopiasOriginal { get; set; }
        public string LugarProcedencia { get; set; }
        public string Observaciones { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Actor { get; set; }
        public string Procedencia { get; set; }
        public string dirigido { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_expediente
    {
        public string numExpediente { get; set; }
        public Nullable<System.DateTime> FechaRadicacion { get; set; }
        public int Consecutivo { get; set; }
        public string Area { get; set; }
        public string magistrado { get; set; }
        public string ActoImpugnado { get; set; }
        public string concepto { get; set; }
        public string TipoDemanda { get; set; }
        public string Procedencia { get; set; }
        public string Materia { get; set; }
        public string observaciones { get; set; }
        /// <summary>
        /// Copias and DocumentosOriginal are nullable, so totals must handle missing counts.
        /// FechaRadicacion may also be absent.
        /// </summary>
        public Nullable<int> Copias { get; set; }
        public Nullable<int> DocumentosOriginal { get; set; }
        public string TOCA { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_PresuntoResponsable
    {
        /// <summary>
        /// Linked to its case only by idExpediente, like rpt_Actor.
        /// </summary>
        public int idExpediente { get; set; }
        public string Nombre { get; set; }
    }
}

namespace Reexpediciones.Models.Oficialia
{
    using System;
    
    public partial class rpt_Terceros
    {
        /// <summary>
        /// Linked to its case only by idExpediente, like rpt_Actor.
        /// </summary>
        public int idExpediente { get; set; }
        public string Tercero { get; set; }
        public string TipoPersona { get; set; }
    }
}
