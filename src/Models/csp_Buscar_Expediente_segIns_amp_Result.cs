/*
 * A single flat object of public auto-properties that joins two record shapes, with no logic or
 * validation. Its members equal those of csp_Buscar_Expediente_segIns_Result in name, type and
 * order, yet the two classes are distinct to the compiler.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_segIns_amp_Result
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
        public long id1 { get; set; }
        /// <summary>
        /// long, whereas idExpediente in the _new classes is int, so moving a value from here to
        /// there needs an explicit cast that can overflow.
        /// </summary>
        public long idNumExpediente { get; set; }
        public int TOCA { get; set; }
        public long idAreaPonete { get; set; }
        public long idProyectistaPronente { get; set; }
        /// <summary>
        /// int?, like the earlier Sentido_Resolucion, but the two are unrelated storage and may
        /// disagree.
        /// </summary>
        public Nullable<int> idSentidoResolucion2 { get; set; }
        public string Puntos_Resolutivos1 { get; set; }
        public string Criterios_Utilizados1 { get; set; }
        public string Sintesis1 { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion1 { get; set; }
        public Nullable<int> Aprobado_Por { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from 0.
        /// </summary>
        public Nullable<int> Votos { get; set; }
        public long idUsuario_Asigno { get; set; }
        public System.DateTime Fecha_Asigno { get; set; }
        /// <summary>
        /// Nullable, so unlike idUsuario_Asigno it may be null.
        /// </summary>
        public Nullable<long> idUsuario_Sentencia { get; set; }
        public Nullable<System.DateTime> Fecha_Sentencia { get; set; }
    }
}
