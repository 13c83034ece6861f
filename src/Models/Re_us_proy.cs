/*
 * Join row linking an idProy value to a long user id.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Re_us_proy
    {
        public int id { get; set; }
        public int idProy { get; set; }
        public long idUsuario { get; set; }
    }
}
