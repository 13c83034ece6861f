/*
 * Result row with a user's Nombre and a nullable long idRol.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_Obtener_Usuario_Result
    {
        public string Nombre { get; set; }
        public Nullable<long> idRol { get; set; }
    }
}
