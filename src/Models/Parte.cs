/*
 * Catalog entry pairing an id with a description, referenced from TOCAS through idParte.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Parte
    {
        public int id { get; set; }
        public string Descripcion { get; set; }
    }
}
