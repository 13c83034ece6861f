/*
 * Plain record pairing an integer Id and an idTipo with a text description.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Materia
    {
        public int Id { get; set; }
        public int idTipo { get; set; }
        public string Descripcion { get; set; }
    }
}
