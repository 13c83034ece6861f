/*
 * Document type row with a long id, Nombre, Descrpcion and an Activo flag, and no audit stamps.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Tipo_Documento
    {
        public long id { get; set; }
        public string Nombre { get; set; }
        public string Descrpcion { get; set; }
        public bool Activo { get; set; }
    }
}
