namespace Reexpediciones.Models
{
    using System;
    
    public partial class Documentos
    {
        public int id { get; set; }
        public int idCedula { get; set; }
        public int idTipoArchivo { get; set; }
        public string dirRemota { get; set; }
        /// <summary>
        /// fec_registro is non-nullable. An unset value is DateTime.MinValue, year 1.
        /// </summary>
        public System.DateTime fec_registro { get; set; }
        public bool Activo { get; set; }
    }
}
