/*
 * Flat row for a statistics report in which each property holds one count, label or period value.
 * The existing comments split the counts into a court-region block and a Tribunal Colegiado block.
 * Month, year and name fields follow them. The class has no logic, and every value comes from
 * whatever code fills the row.
 */
using System;

namespace Reexpediciones.Models
{
    public class rptEstadistica
    {
        //Juzgado Region N.O.R.T.E.
        public int Acuerdos { get; set; }
        public int Audiencias { get; set; }
        public int Cump_Amparo { get; set; }
        public int Diligencias { get; set; }
        public int Dir_Concedidos { get; set; }
        public int Dir_Negados { get; set; }
        /// <summary>
        /// Only the two Sobreseido counts can be null, while every other int count defaults to 0.
        /// </summary>
        public Nullable<int> Dir_Sobreseido { get; set; }
        public int Ind_Concedidos { get; set; }
        public int Ind_Negados { get; set; }
        public Nullable<int> Ind_Sobreseido { get; set; }
        public int Inc_validez { get; set; }
        public int Inc_nulidad { get; set; }
        public int Inc_Otro { get; set; }
        public int Juicios { get; set; }
        public int Nulidad { get; set; }
        /// <summary>
        /// Ordinario, Sumarios, Ejecucion and Instruccion are Int64 rather than int, so copying
        /// them into an int needs an explicit cast.
        /// </summary>
        public Int64 Ordinario { get; set; }
        public int Otro { get; set; }
        public int Queja_Confirma { get; set; }
        public int Queja_Modifica { get; set; }
        public int Queja_Revoca { get; set; }
        public int Rec_Confirma { get; set; }
        public int Rec_Modifica { get; set; }
        public int Rec_revoca { get; set; }
        public int Sobreseimiento { get; set; }
        public Int64 Sumarios { get; set; }
        public int Validez { get; set; }

        //Tribunal Colegiado
        public int Tocas { get; set; }
        public Int64 Ejecucion { get; set; }
        public Int64 Instruccion { get; set; }
        public string Sala_Abreviado { get; set; }

        /// <summary>
        /// MesI and MesF are strings, unlike the int Mes and Anio below, so they hold text rather
        /// than numbers.
        /// </summary>
        public string MesI { get; set; }
        public string MesF { get; set; }

        public int Mes { get; set; }
        public int Anio { get; set; }

        /// <summary>
        /// Sala and SGA start null until they are set.
        /// </summary>
        public string Sala { get; set; }
        public string SGA { get; set; }
    }
}
