/*
 * Combines two record shapes into one flat object of public auto-properties, with no logic or
 * checks. It resembles csp_Buscar_Expediente_segIns_Result but lacks id1, idProyectistaPronente,
 * idUsuario_Asigno, Fecha_Asigno, idUsuario_Sentencia and Fecha_Sentencia. It also places
 * idAreaPonete later and ends with idSeg, so the two classes are not interchangeable.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Buscar_Expediente_seg_amp_Result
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
        public long idNumExpediente { get; set; }
        public int TOCA { get; set; }
        /// <summary>
        /// Independent of Sentido_Resolucion; both are int? and may hold different values or null.
        /// </summary>
        public Nullable<int> idSentidoResolucion2 { get; set; }
        public string Puntos_Resolutivos1 { get; set; }
        public string Criterios_Utilizados1 { get; set; }
        public string Sintesis1 { get; set; }
        public Nullable<System.DateTime> Fecha_Resolucion1 { get; set; }
        public long idAreaPonete { get; set; }
        public Nullable<int> Aprobado_Por { get; set; }
        public Nullable<int> Votos { get; set; }
        /// <summary>
        /// long and non-nullable, so an instance built without setting it reads 0, which looks the
        /// same here as a stored 0.
        /// </summary>
        public long idSeg { get; set; }
    }
}
