/*
 * Amparo entry for an expedient (long id) with its cuaderno, notification and deadline dates,
 * organ, assigning user and date, and an optional sentence date, approval id and vote count.
 */
namespace Reexpediciones.Models
{
    using System;
    
    public partial class Recurso_Amparo
    {
        public int id { get; set; }
        public long idNumExpediente { get; set; }
        public string Cuaderno_Amparo { get; set; }
        public System.DateTime Fecha_Notificacion { get; set; }
        public System.DateTime Fecha_Termino { get; set; }
        public int idOrgano { get; set; }
        public long idUsuario_Asigno { get; set; }
        public System.DateTime Fecha_Asigno { get; set; }
        public Nullable<System.DateTime> Fecha_Sentencia { get; set; }
        public Nullable<int> idAprobadoA { get; set; }
        public Nullable<int> Votos { get; set; }
    }
}
