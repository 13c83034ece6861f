/*
 * Represents one SesionSalaSuperior row with its Sesion label, TipoSesion, FechaSesion and
 * Revisada flag. The creation stamps are required, while the change and removal stamps are
 * nullable. Its collection reaches the SesionSS_SentenciasSS rows that pair the session with
 * SentenciaSS records.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects;

    public partial class SesionSalaSuperior
    {
        public SesionSalaSuperior()
        {
            // The collection starts empty so that link rows can be added to a new session before
            // it is saved.
            this.SesionSS_SentenciasSS = new HashSet<SesionSS_SentenciasSS>();
        }

        public int id { get; set; }

        public string Sesion { get; set; }

        public int TipoSesion { get; set; }

        public System.DateTime FechaSesion { get; set; }

        public bool Revisada { get; set; }

        public bool Activo { get; set; }

        public int idUsuarioAlta { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<int> idUsuarioModif { get; set; }

        public Nullable<System.DateTime> FechaModif { get; set; }

        public Nullable<int> idUsuarioElim { get; set; }

        public Nullable<System.DateTime> FechaElim { get; set; }

        public virtual ICollection<SesionSS_SentenciasSS> SesionSS_SentenciasSS { get; set; }
    }
}
