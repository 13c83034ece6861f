/*
 * Gathers one Criterio with four lists of procedure result rows and a single Proyectista row. The
 * lists stay null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace Reexpediciones.Models.Criterios
{
    public class ResCriterios
    {
        /// <summary>
        /// This Criterio comes from Reexpediciones.Models, not from the Criterio class in this
        /// namespace.
        /// </summary>
        public Reexpediciones.Models.Criterio Criterio { get; set; }
        public List<sp_ObtenerPrecedente_Primera_Result> Precedentes_Primera { get; set; }
        public List<sp_ObtenerPrecedente_Superior_Result> Precedentes_Superior { get; set; }
        public List<sp_ObtenerPrecedente_Tesis_Result> Precedentes_Tesis { get; set; }
        public sp_ListaCriterios_Result Proyectista { get; set; }
        public List<sp_ObtenerPrecedente_Otros_Result> Precedentes_Otros { get; set; }

    }
}
