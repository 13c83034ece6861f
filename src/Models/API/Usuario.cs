/*
 * Holds four string properties, Id, Contrasena, Nombre and Token, each null until set.
 */
namespace Reexpediciones.Models.API
{
    public class Usuario
    {
        public string Id { get; set; }
        public string Contrasena { get; set; }
        public string Nombre { get; set; }
        public string Token { get; set; }
    }

}
