namespace Reexpediciones.Models
{
    using System;
    
    public partial class EtapaProcesal
    {
        /// <summary>
        /// Catalog row with just an id and a description, and no active flag or audit stamps.
        /// </summary>
        public int id { get; set; }
        public string Descripcion { get; set; }
    }
}
