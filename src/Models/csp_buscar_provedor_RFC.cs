namespace Reexpediciones.Models
{
    /// <summary>
    /// Proveedor con sus fechas de renovación y validación por año, tal como lo lee
    /// csp_buscar_provedor_RFC; GetProveedor copia cada fila a esta clase ajustando 2018 y 2019.
    /// </summary>
    public partial class csp_buscar_provedor_RFC : csp_buscar_provedor_RFC_Result
    {
    }
}
