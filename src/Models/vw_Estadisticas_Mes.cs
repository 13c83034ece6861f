/*
 * Holds one month's row of per-area counts as settable numbers, keyed by idSala, Mes and Anio,
 * with no logic of its own. The counts mix long, int and nullable int, and that mix decides the
 * type and nullness of any sum built from them.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class vw_Estadisticas_Mes
    {
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Sala_Abreviado { get; set; }
        public int Mes { get; set; }
        public int Anio { get; set; }
        /// <summary>
        /// Sumarios, Ordinario, Ejecucion and Instruccion are long, so adding any int count to one
        /// of them yields a long, and storing that sum in an int needs a cast.
        /// </summary>
        public long Sumarios { get; set; }
        public long Ordinario { get; set; }
        public int Nulidad { get; set; }
        public int Validez { get; set; }
        public int Sobreseimiento { get; set; }
        public int Otro { get; set; }
        public int Rec_Confirma { get; set; }
        public int Rec_Modifica { get; set; }
        public int Rec_revoca { get; set; }
        public int Queja_Confirma { get; set; }
        public int Queja_Modifica { get; set; }
        public int Queja_Revoca { get; set; }
        public int Dir_Concedidos { get; set; }
        public int Dir_Negados { get; set; }
        public int Ind_Concedidos { get; set; }
        public int Ind_Negados { get; set; }
        public int Cump_Amparo { get; set; }
        public int Acuerdos { get; set; }
        public int Diligencias { get; set; }
        public int Audiencias { get; set; }
        public int Juicios { get; set; }
        public int Tocas { get; set; }
        /// <summary>
        /// Concluidos_otras, Ind_Sobreseido and Dir_Sobreseido are nullable, and lifted arithmetic
        /// turns a whole sum null: Dir_Concedidos 3 plus a null Dir_Sobreseido gives null, not 3,
        /// unless GetValueOrDefault() is used.
        /// </summary>
        public Nullable<int> Concluidos_otras { get; set; }
        public long Ejecucion { get; set; }
        public long Instruccion { get; set; }
        public int Inc_nulidad { get; set; }
        public int Inc_validez { get; set; }
        public int Inc_Otro { get; set; }
        public Nullable<int> Ind_Sobreseido { get; set; }
        public Nullable<int> Dir_Sobreseido { get; set; }
    }
}
