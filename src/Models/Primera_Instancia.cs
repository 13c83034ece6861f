/*
 * Holds one first-instance case record: parties and contested act, turn and deadline dates,
 * resolution details, challenge and reception tracking, and audit fields. It also holds references
 * to area, file, user and magistrate objects and collections of Recurso_Amparo and
 * Segunda_Instancia records.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Primera_Instancia
    {
        /// <summary>
        /// Starts both collections as empty HashSets so callers can add related records at once
        /// without a null check; a HashSet ignores an item it already holds, judged by that type's
        /// equality.
        /// </summary>
        public Primera_Instancia()
        {
            this.Recurso_Amparo = new HashSet<Recurso_Amparo>();
            this.Segunda_Instancia = new HashSet<Segunda_Instancia>();
        }
    
        public long id { get; set; }
        public int idExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        /// <summary>
        /// Nullable ids such as this one let a record exist with no area, resolution outcome or
        /// magistrate set; null means none is assigned.
        /// </summary>
        public Nullable<long> idArea { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a record that never sets them reads DateTime.MinValue.
        /// </summary>
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        /// <summary>
        /// The challenge and reception fields are each nullable and independent, so code reading
        /// them must check HasValue first.
        /// </summary>
        public Nullable<bool> Impugnado { get; set; }
        public Nullable<System.DateTime> Fecha_impugando { get; set; }
        public Nullable<int> Revisionista { get; set; }
        public Nullable<System.DateTime> Fecha_evento_impugnado { get; set; }
        public Nullable<System.DateTime> FechaRecepcionSalaS { get; set; }
        public Nullable<int> UsuarioRecepcionSalaS { get; set; }
        public Nullable<System.DateTime> FechaReciboSalaU { get; set; }
        public Nullable<int> UsuarioReciboSalaU { get; set; }
        /// <summary>
        /// The insert user and date are required, while the modification pair is nullable and stays
        /// null on a record never modified.
        /// </summary>
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
    
        /// <summary>
        /// Virtual reference and collection properties sit alongside the scalar ids; nothing in
        /// this class keeps an id and its reference in step.
        /// </summary>
        public virtual Areas Areas { get; set; }
        public virtual Expediente Expediente { get; set; }
        public virtual Usuarios Usuarios { get; set; }
        public virtual ICollection<Recurso_Amparo> Recurso_Amparo { get; set; }
        public virtual ICollection<Segunda_Instancia> Segunda_Instancia { get; set; }
        public virtual Magistrados Magistrados { get; set; }
    }
}
