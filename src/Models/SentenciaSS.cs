/*
 * Holds one SentenciaSS row as an Entity Framework entity. It has scalar columns such as
 * NumExpediente and RutaArchivo, required creation stamps and nullable change and removal stamps,
 * and it reaches the SesionSS_SentenciasSS rows that refer to it through a virtual collection.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class SentenciaSS
    {
        public SentenciaSS()
        {
            // Starting the link collection as an empty HashSet lets callers add links to a new
            // instance without first checking for null.
            this.SesionSS_SentenciasSS = new HashSet<SesionSS_SentenciasSS>();
        }

        public int id { get; set; }

        public int idProyectista { get; set; }

        public string NumExpediente { get; set; }

        public string SentenciaRecurrida { get; set; }

        public string Observaciones { get; set; }

        public string RutaArchivo { get; set; }

        public bool Activo { get; set; }

        public System.DateTime FechaAlta { get; set; }

        public Nullable<System.DateTime> FechaModificacion { get; set; }

        public Nullable<System.DateTime> FechaEliminacion { get; set; }

        public int IdUsuarioAlta { get; set; }

        public Nullable<int> IdUsuarioModificacion { get; set; }

        public Nullable<int> IdUsuarioEliminacion { get; set; }

        public virtual ICollection<SesionSS_SentenciasSS> SesionSS_SentenciasSS { get; set; }
    }
}
