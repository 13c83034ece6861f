/*
 * Holds one row of counters as public auto-properties with no behavior or validation. It imports
 * no namespace and needs none, since it uses no Nullable or DateTime types.
 */
namespace Reexpediciones.Models
{
    public partial class csp_Estadistica_Periodo_Result
    {
        public long idSala { get; set; }
        public string Sala { get; set; }
        public string Sala_Abreviado { get; set; }
        /// <summary>
        /// Plain ints with no range check, so any value, including 0 or a negative, is stored as
        /// given.
        /// </summary>
        public int Mes { get; set; }
        public int Anio { get; set; }
        /// <summary>
        /// long, while the counters below are int, so Sumarios + Nulidad evaluates as long and
        /// needs a cast to fit an int.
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
        public int Rev_Confirma { get; set; }
        public int Rev_Modifica { get; set; }
        public int Rev_Revoca { get; set; }
        public int Dir_Concedidos { get; set; }
        public int Dir_Negados { get; set; }
        public int Ind_Concedidos { get; set; }
        public int Ind_Negados { get; set; }
        public int Cump_Amparo { get; set; }
        public int Acuerdos { get; set; }
        public int Diligencias { get; set; }
        public int Audiencias { get; set; }
        public int Juicios { get; set; }
        public string MesI { get; set; }
        public string MesF { get; set; }
    }
}
