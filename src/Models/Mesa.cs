/*
 * Record keyed by id and linked to a sala by idSala, carrying a mesa number and a text prefix.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Mesa
    {
        public int id { get; set; }
        public int idSala { get; set; }
        public int NumMesa { get; set; }
        public string Prefijo { get; set; }
    }
}
