/*
 * Holds one row of counters as public auto-properties with no logic. It shares most members with
 * csp_Estadistica_Periodo_Result, lacks its three Rev_ members, and adds further counters and SGA.
 * Some of the added members are int?, so arithmetic over them gives nullable results.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Estadistica_Periodo_new_Result
    {
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Sala_Abreviado { get; set; }
        public int Mes { get; set; }
        public int Anio { get; set; }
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
        /// int?, so Juicios + Concluidos_otras gives int?. With Juicios 5 and this null, the sum is
        /// null, not 5; GetValueOrDefault() gives 5.
        /// </summary>
        public Nullable<int> Concluidos_otras { get; set; }
        /// <summary>
        /// long like Sumarios and Ordinario, so totals that mix these with int members are long.
        /// </summary>
        public long Ejecucion { get; set; }
        public long Instruccion { get; set; }
        public int Inc_nulidad { get; set; }
        public int Inc_validez { get; set; }
        public int Inc_Otro { get; set; }
        /// <summary>
        /// Nullable, as is Dir_Sobreseido, unlike the other Ind_ and Dir_ counters, which read 0
        /// when unset.
        /// </summary>
        public Nullable<int> Ind_Sobreseido { get; set; }
        public Nullable<int> Dir_Sobreseido { get; set; }
        public string MesI { get; set; }
        public string MesF { get; set; }
        public string SGA { get; set; }
    }
}
