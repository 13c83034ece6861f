/*
 * Holds one record of a long id, five strings and a date, with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class tb_defensoria_enlinea
    {
        public long id { get; set; }

        public string nombre { get; set; }

        public string email { get; set; }

        public string descripcion { get; set; }

        public string municipio_estado { get; set; }

        public string telefono { get; set; }

        /// <summary>
        /// Not nullable: an unset value reads DateTime.MinValue.
        /// </summary>
        public System.DateTime fecha_solicitud { get; set; }
    }
}
