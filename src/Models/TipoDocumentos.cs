/*
 * Document type row whose nullable Requerido flag allows null besides true and false.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;

    public partial class TipoDocumentos
    {
        public int Id { get; set; }

        public string Descripcion { get; set; }

        public Nullable<bool> Requerido { get; set; }
    }
}
