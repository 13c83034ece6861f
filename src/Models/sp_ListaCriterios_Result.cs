/*
 * Holds one record of three integers and four strings, with no logic of its own.
 */
namespace Reexpediciones.Models
{
    using System;

    public partial class sp_ListaCriterios_Result
    {
        public int id { get; set; }

        public string Proyectista { get; set; }

        public string Rubro { get; set; }

        /// <summary>
        /// idUsuario and idSala are long while id is int, so copying them into an int needs a cast.
        /// </summary>
        public long idUsuario { get; set; }

        public string Sala { get; set; }

        public long idSala { get; set; }

        public string Contenido { get; set; }
    }
}
