/*
 * Result row listing an abogado's Usuario, name parts, CedulaProfesional, Domicilio, Telefono and
 * correoActual. It carries no numeric id column.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_ListaAbogados_Result
    {
        public string Usuario { get; set; }
        public string Nombre { get; set; }
        public string ApellidoPaterno { get; set; }
        public string ApellidoMaterno { get; set; }
        public string CedulaProfesional { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string correoActual { get; set; }
    }
}
