/*
 * Carries a byte array and a string together; both start null.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class objFirel
    {
        public byte[] pfx { get; set; }
        public string pass { get; set; }
    }
}
