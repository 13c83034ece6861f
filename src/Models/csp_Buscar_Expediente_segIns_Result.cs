/*
 * Flattens two records into one object of public auto-properties, with no behavior and unchecked
 * setters. The first block matches csp_Buscar_Expediente_Result. From id1 on, a second group
 * follows whose names repeat some earlier ones with a 1 suffix. Each such pair is independent
 * storage, so setting Sintesis leaves Sintesis1 untouched and code must pick the right one.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_segIns_Result
    {
        public long id { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public long idArea { get; set; }
        public Nullable<int> Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion { get; set; }
        public Nullable<long> Magistrado { get; set; }
        public long Secretario_Edo { get; set; }
        public Nullable<decimal> multa { get; set; }
        public long Usuario_Ins { get; set; }
        public Nullable<long> Usuario_Modif { get; set; }
        public System.DateTime Fecha_Ins { get; set; }
        public Nullable<System.DateTime> fecha_Modif { get; set; }
        /// <summary>
        /// Separate from id; nothing here requires the two to be equal or related.
        /// </summary>
        public long id1 { get; set; }
        public long idNumExpediente { get; set; }
        /// <summary>
        /// Plain int, so an unset instance reads 0.
        /// </summary>
        public int TOCA { get; set; }
        public long idAreaPonete { get; set; }
        public long idProyectistaPronente { get; set; }
        public Nullable<int> idSentidoResolucion2 { get; set; }
        public string Puntos_Resolutivos1 { get; set; }
        public string Criterios_Utilizados1 { get; set; }
        public string Sintesis1 { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion1 { get; set; }
        public Nullable<int> Aprobado_Por { get; set; }
        public Nullable<int> Votos { get; set; }
        public long idUsuario_Asigno { get; set; }
        /// <summary>
        /// Non-nullable, while Fecha_Sentencia below may be null, so only the latter marks absence
        /// with null.
        /// </summary>
        public System.DateTime Fecha_Asigno { get; set; }
        public Nullable<long> idUsuario_Sentencia { get; set; }
        public Nullable<System.DateTime> Fecha_Sentencia { get; set; }
    }
}
