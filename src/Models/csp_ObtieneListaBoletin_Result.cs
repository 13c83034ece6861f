/*
 * A flat row with a nullable numero, idLista, Expediente, Actor, Autoridad and Acuerdo text,
 * FechaAcuerdo and FechaRegistro, Sala and Parte as nullable ints, NomSala and an Archivo string.
 */
using System;

namespace Reexpediciones.Models
{
    public class csp_ObtieneListaBoletin_Result
    {
        public Nullable<long> numero { get; set; }
        public int idLista { get; set; }
        public string Expediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acuerdo { get; set; }
        public Nullable<System.DateTime> FechaAcuerdo { get; set; }
        public Nullable<System.DateTime> FechaRegistro { get; set; }
        public Nullable<int> Sala { get; set; }
        public Nullable<int> Parte { get; set; }
        public string Notificado { get; set; }
        /// <summary>
        /// A nullable bool, so it can be true, false or null.
        /// </summary>
        public Nullable<bool> Autorizado_Web { get; set; }
        public string Archivo { get; set; }
        public string NomSala { get; set; }
    }
}
