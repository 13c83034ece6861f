/*
 * Holds one record of eleven settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_BOLObtieneListaFecha_Result
    {
        public int idLista { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        /// <summary>
        /// Both dates, Sala, Parte and Autorizado_Web are nullable, so each can be missing on its
        /// own while idLista always has a value.
        /// </summary>
        public Nullable<System.DateTime> FechaAcuerdo { get; set; }

        public Nullable<System.DateTime> FechaRegistro { get; set; }

        public Nullable<int> Sala { get; set; }

        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public Nullable<bool> Autorizado_Web { get; set; }
    }
}
