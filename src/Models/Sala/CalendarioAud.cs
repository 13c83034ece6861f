/*
 * Calendar event with a title and description, and with start and end held as strings rather than
 * DateTime values.
 */
namespace Reexpediciones.Models.Sala
{
    using System;
    using System.Collections.Generic;
    
    public partial class CalendarioAud
    {
        public string title { get; set; }
        public string description { get; set; }
        public string start { get; set; }
        public string end { get; set; }
    }
}
