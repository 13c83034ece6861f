/*
 * Holds one record of fifteen settable values with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_buscaLista_Result
    {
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
        /// Nullable bool, so a filter written as Autorizado_Web == true drops both false and null.
        /// </summary>
        public Nullable<bool> Autorizado_Web { get; set; }

        /// <summary>
        /// Id is a separate property from idLista, and both read 0 when unset.
        /// </summary>
        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NombreMagistrado { get; set; }

        public string NombreSecretarioAcuerdos { get; set; }
    }
}
