namespace Reexpediciones.Models
{
    using System;

    using System.Data.Entity.Core.Objects;

    #pragma warning disable 1591

    public partial class SISEJ_ListaAcuerdos
    {
        public int id { get; set; }

        public string Expediente { get; set; }

        public string Actor { get; set; }

        public string Autoridad { get; set; }

        public string Acuerdo { get; set; }

        public System.DateTime FechaAcuerdo { get; set; }

        public System.DateTime FechaRegistro { get; set; }

        public int Sala { get; set; }

        /// <summary>
        /// Parte is the only nullable field in this class, while Sala is a required int.
        /// </summary>
        public Nullable<int> Parte { get; set; }

        public string Notificado { get; set; }

        public string Archivo { get; set; }
    }
}
