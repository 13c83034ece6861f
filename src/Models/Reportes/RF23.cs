/*
 * Describes one row of the RF23 report as string, number and date properties. Each property
 * carries a Spanish column title through Description, and eight of them also carry an Order
 * position. GetColumnsDictionary reads these attributes by reflection to build the map from
 * property name to column title.
 */
namespace Reexpediciones.Models.Reportes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Classes.Attributes;
    using System.Reflection;
    using System.Linq;
    
    public partial class RF23
    {
        /// <summary>
        /// Order values 0 to 7 are each used once: SO, PO, Guia, Linea_Transportista, id_bulto,
        /// No_Caja, Cliente, Fecha_Arribo.
        /// </summary>
        [Order(4)]
        [Description("Bulto")]
        public string id_bulto { get; set; }
        [Description("Número de bulto")]
        public string num_bulto { get; set; }
        [Order(2)]
        [Description("Guía")]
        public string Guia { get; set; }
        [Description("Referencia")]
        public string Referencia { get; set; }
        [Order(6)]
        [Description("Cliente")]
        public string Cliente { get; set; }
        [Description("Tipo de vehículo")]
        public string Tipo_Vehiculo { get; set; }
        [Order(3)]
        [Description("Línea transportista")]
        public string Linea_Transportista { get; set; }
        [Description("Número económico")]
        public string No_Economico { get; set; }
        [Order(0)]
        [Description("SO")]
        public string SO { get; set; }
        [Description("Cartones")]
        public Nullable<int> Cartones { get; set; }
        /// <summary>
        /// GatePass is a non-nullable int, so an unset row holds 0 rather than no value, unlike
        /// Cartones.
        /// </summary>
        [Description("GatePass")]
        public int GatePass { get; set; }
        [Order(5)]
        [Description("Número de caja")]
        public string No_Caja { get; set; }
        [Order(7)]
        [Description("Fecha de arribo")]
        public Nullable<System.DateTime> Fecha_Arribo { get; set; }
        [Order(1)]
        [Description("PO")]
        public string PO { get; set; }
        public static Dictionary<string, string> GetColumnsDictionary()
        {
            // GetProperties also returns properties declared in other parts of this partial class.
            // OrderBy is a stable sort, so properties with equal GetOrder keys stay in the order
            // GetProperties returned them. Keys are property names, which are unique within the
            // type, so ToDictionary meets no duplicate key.
            return typeof(RF23).GetProperties().OrderBy(f => f.GetOrder())
                .ToDictionary(f => f.Name, f => f.GetDescription());
        }

    }
}
