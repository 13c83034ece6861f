/*
 * Entity for an application user with a login, Contrasena, display Nombre, idArea and an optional
 * idRol. It also holds the Re_us_proy, Recurso_Amparo, Est_, instance and Certificados rows linked
 * to that user.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usuarios
    {
        /// <summary>
        /// Creates each of the ten collections as an empty HashSet, so a new user can collect
        /// related rows at once. Rol_seguridad is not set here and stays null until it is assigned
        /// or loaded.
        /// </summary>
        public Usuarios()
        {
            this.Re_us_proy = new HashSet<Re_us_proy>();
            this.Recurso_Amparo = new HashSet<Recurso_Amparo>();
            this.Est_Expedientes_Resueltos = new HashSet<Est_Expedientes_Resueltos>();
            this.Est_Amparo = new HashSet<Est_Amparo>();
            this.Est_Concepto = new HashSet<Est_Concepto>();
            this.Est_Expedientes_Radicados = new HashSet<Est_Expedientes_Radicados>();
            this.Est_Recurso = new HashSet<Est_Recurso>();
            this.Segunda_Instancia = new HashSet<Segunda_Instancia>();
            this.Primera_Instancia = new HashSet<Primera_Instancia>();
            this.Certificados = new HashSet<Certificados>();
        }
    
        public long id { get; set; }
        public string Usuario { get; set; }
        public string Contrasena { get; set; }
        public string Nombre { get; set; }
        public long idArea { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Fecha_Creacion is required, while Fecha_Modif and Fecha_Elim stay null until set. Unlike
        /// the catalog entities, this class keeps no ids of the users who made those changes.
        /// </summary>
        public System.DateTime Fecha_Creacion { get; set; }
        public Nullable<System.DateTime> Fecha_Modif { get; set; }
        public Nullable<System.DateTime> Fecha_Elim { get; set; }
        /// <summary>
        /// Nullable, so a user may carry no role value at all.
        /// </summary>
        public Nullable<long> idRol { get; set; }
    
        public virtual ICollection<Re_us_proy> Re_us_proy { get; set; }
        public virtual Rol_seguridad Rol_seguridad { get; set; }
        public virtual ICollection<Recurso_Amparo> Recurso_Amparo { get; set; }
        public virtual ICollection<Est_Expedientes_Resueltos> Est_Expedientes_Resueltos { get; set; }
        public virtual ICollection<Est_Amparo> Est_Amparo { get; set; }
        public virtual ICollection<Est_Concepto> Est_Concepto { get; set; }
        public virtual ICollection<Est_Expedientes_Radicados> Est_Expedientes_Radicados { get; set; }
        public virtual ICollection<Est_Recurso> Est_Recurso { get; set; }
        public virtual ICollection<Segunda_Instancia> Segunda_Instancia { get; set; }
        public virtual ICollection<Primera_Instancia> Primera_Instancia { get; set; }
        public virtual ICollection<Certificados> Certificados { get; set; }
    }
}
