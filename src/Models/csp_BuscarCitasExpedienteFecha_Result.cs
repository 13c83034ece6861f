namespace Reexpediciones.Models
{
    using System;

    /// <summary>
    /// An appointment given for a day: who comes, for which case file, at what hour and where the
    /// file is.
    /// </summary>
    public partial class csp_BuscarCitasExpedienteFecha_Result
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string NumExpediente { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Hora { get; set; }
        public string Ubicacion { get; set; }
    }

    /// <summary>
    /// The same appointment columns, for the appointments of one chamber.
    /// </summary>
    public partial class csp_BuscarCitasExpedienteFechaSala_Result
    {
        public int id { get; set; }
        public string Nombre { get; set; }
        public string Correo { get; set; }
        public string NumExpediente { get; set; }
        public Nullable<System.DateTime> Fecha { get; set; }
        public string Hora { get; set; }
        public string Ubicacion { get; set; }
    }
}
