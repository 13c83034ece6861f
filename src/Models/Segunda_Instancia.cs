/*
 * Plain data class for a second-instance record. Its scalar properties hold keys, dates and
 * resolution details. Its virtual properties link the record to a Usuarios, an Areas and a
 * Primera_Instancia object and to a collection of TOCAS objects. The constructor is the only
 * logic, and it starts that collection empty.
 */
using System;
using System.Collections.Generic;

namespace Reexpediciones.Models
{
    public class Segunda_Instancia
    {
        public Segunda_Instancia()
        {
            // Starting with an empty HashSet lets code add to TOCAS on a new instance without a
            // null check, and the set ignores an item that is already in it.
            this.TOCAS = new HashSet<TOCAS>();
        }

        public long id { get; set; }
        public long idNumExpediente { get; set; }
        public string TOCA { get; set; }
        public long idAreaPonete { get; set; }
        /// <summary>
        /// Unlike idAreaPonete, this can be null, while an unset idAreaPonete reads 0.
        /// </summary>
        public Nullable<long> idProyectistaPronente { get; set; }
        public Nullable<System.DateTime> FechaTurno { get; set; }
        public Nullable<System.DateTime> FechaTermino { get; set; }
        public Nullable<int> MesaSalaSuperior { get; set; }
        public Nullable<int> idSentidoResolucion2 { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<int> Aprobado_Por { get; set; }
        public Nullable<int> Votos { get; set; }
        public long idUsuario_Asigno { get; set; }
        /// <summary>
        /// Fecha_Asigno is not nullable, so an instance where it is never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime Fecha_Asigno { get; set; }
        public Nullable<long> idUsuario_Sentencia { get; set; }
        public Nullable<System.DateTime> Fecha_Sentencia { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaU { get; set; }
        public Nullable<int> idUsuarioRecepcionSalaU { get; set; }

        public virtual Usuarios Usuarios { get; set; }
        public virtual ICollection<TOCAS> TOCAS { get; set; }
        public virtual Areas Areas { get; set; }
        public virtual Primera_Instancia Primera_Instancia { get; set; }
    }
}
