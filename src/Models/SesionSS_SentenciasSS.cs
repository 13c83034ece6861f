/*
 * Links a session to a SentenciaSS row, holding their ids in idSesion and idSentenciaSS. It also
 * carries data for that one pairing: Integrante1, integrante2, idResolucion, AprobadoPor and
 * SalaAprob, all nullable. Creation, assignment, resolution, change and removal each have their
 * own user and date pair. Three virtual references let Entity Framework load the related
 * SentenciaSS, SentenciaSSTipoAprobado and SesionSalaSuperior.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class SesionSS_SentenciasSS
    {
        public int id { get; set; }

        public int idSesion { get; set; }

        public int idSentenciaSS { get; set; }

        public Nullable<int> Integrante1 { get; set; }

        public Nullable<int> integrante2 { get; set; }

        public Nullable<int> idResolucion { get; set; }

        public Nullable<int> AprobadoPor { get; set; }

        public Nullable<int> SalaAprob { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        /// <summary>
        /// Each stage has its own nullable user and date pair, so a row can lack assignment or
        /// resolution data while its required creation stamp is set.
        /// </summary>
        public Nullable<int> IdUsuarioAsigno { get; set; }

        public Nullable<System.DateTime> FechaAsigno { get; set; }

        public Nullable<int> IdUsuarioResolucion { get; set; }

        public Nullable<System.DateTime> FechaResolucion { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        /// <summary>
        /// These references are virtual so that Entity Framework proxies can load the related
        /// entity on first access when lazy loading is enabled.
        /// </summary>
        public virtual SentenciaSS SentenciaSS { get; set; }
        public virtual SentenciaSSTipoAprobado SentenciaSSTipoAprobado { get; set; }
        public virtual SesionSalaSuperior SesionSalaSuperior { get; set; }
    }
}
