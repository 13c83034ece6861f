/*
 * Holds one resolution record as flat values: case number, parties, contested act, outcome,
 * reasoning, date, magistrate, secretary, fine and the inserting and modifying users, with no
 * references to other objects.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class PrimeraSentencia
    {
        public long id { get; set; }
        public string NumExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acto_Impugnado { get; set; }
        public long idArea { get; set; }
        public int Sentido_Resolucion { get; set; }
        public string Puntos_Resolutivos { get; set; }
        public string Criterios_Utilizados { get; set; }
        public string Otros_Criterios { get; set; }
        public string Sintesis { get; set; }
        /// <summary>
        /// Every value type here is non-nullable, so an unset date reads as DateTime.MinValue and
        /// unset numbers as zero.
        /// </summary>
        public System.DateTime Fecha_Resolucion { get; set; }
        public int Magistrado { get; set; }
        public int Secretario_Edo { get; set; }
        public decimal multa { get; set; }
        public string Usuario_Ins { get; set; }
        public string Usuario_Modif { get; set; }
    }
}
