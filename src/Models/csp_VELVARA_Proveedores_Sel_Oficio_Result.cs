namespace Reexpediciones.Models
{
    using System;
    
    public partial class csp_VELVARA_Proveedores_Sel_Oficio_Result
    {
        public string RFC { get; set; }
    }
}
