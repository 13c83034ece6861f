/*
 * Describes one gate pass report row, including its exclusion details, and builds a map from each
 * public property name to its Description text. Order attributes on five properties feed the sort
 * in GetColumnsDictionary, which reads them through GetOrder and GetDescription from
 * Classes.Attributes.
 */
using Classes.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Reexpediciones.Models.Reportes
{
    public class RF22
    {
        /// <summary>
        /// The Description text becomes the dictionary value and the property name becomes the key,
        /// so renaming a property changes the key callers look up.
        /// </summary>
        [Description("Número de GatePass")]
        public int Id { get; set; }
        [Description("Consecutivo")]
        public string Consecutivo { get; set; }
        [Description("Fecha de registro")]
        public DateTime? FechaRegistro { get; set; }
        [Description("Número económico")]
        public string NoEconomico { get; set; }
        [Description("Número de caja")]
        public string NoCaja { get; set; }
        [Description("Placas")]
        public string Placas { get; set; }
        [Description("Comentarios GatePass")]
        [Order(4)]
        public string Observaciones { get; set; }
        [Description("Cantidad de bultos")]
        public int? CantidadBultos { get; set; }
        [Description("Clave de chofer")]
        public int? ChoferId { get; set; }
        [Description("Dañado")]
        public bool? Danado { get; set; }
        [Description("Confirmado")]
        public bool? Confirmado { get; set; }
        [Description("Guia directa")]
        public string GuiaDirecta { get; set; }
        [Description("Fecha de salida")]
        public DateTime? FechaSalida { get; set; }
        [Description("Fecha de salida del tractor")]
        public DateTime? FechaSalidaTractor { get; set; }
        [Description("Sello")]
        public string Sello { get; set; }
        [Description("Fecha de exclusión")]
        [Order(3)]
        public DateTime? FechaExclusion { get; set; }
        [Description("Usuario aprobó exclusión (TeamLeader)")]
        [Order(2)]
        public string UsuarioExclusion { get; set; }
        [Description("Tipo de vehículo")]
        public string StrTipoVehiculo { get; set; }
        [Description("Cliente")]
        public string StrCliente { get; set; }
        [Description("Linea transportista")]
        public string StrLineaTransportista { get; set; }
        [Description("Chofer")]
        public string StrChofer { get; set; }
        [Description("Tipo de entrada")]
        public string StrTipoEntrada { get; set; }
        /// <summary>
        /// Order values 0 to 4 run Motivoexclusion, UsuarioSolicito, UsuarioExclusion,
        /// FechaExclusion, Observaciones; changing one moves that column relative to the other
        /// four.
        /// </summary>
        [Description("Motivo de la exclusión")]
        [Order(0)]
        public string Motivoexclusion { get; set; }
        [Description("Usuario solicitó exclusión")]
        [Order(1)]
        public string UsuarioSolicito { get; set; }
        public static Dictionary<string, string> GetColumnsDictionary()
        {
            // OrderBy is stable, so properties with equal order keep the sequence GetProperties
            // returns, which .NET does not promise to match declaration order. Keys cannot collide
            // because property names are unique within RF22.
            return typeof(RF22).GetProperties()
                .OrderBy(f => f.GetOrder())
                .ToDictionary(f => f.Name, f => f.GetDescription());
        }
    }
}
