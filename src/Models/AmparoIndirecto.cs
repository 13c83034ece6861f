namespace Reexpediciones.Models
{
    using System;
    
    public partial class AmparoIndirecto
    {
        public int id { get; set; }
        public int idTipoSentencia { get; set; }
        public int idPromocion { get; set; }
        public int idProyectista { get; set; }
        public Nullable<int> SentidoResolucion { get; set; }
        public System.DateTime FechaTurno { get; set; }
        public System.DateTime FechaTermino { get; set; }
        public System.DateTime FechaEnvioProy { get; set; }
        public Nullable<System.DateTime> FechaReciboProy { get; set; }
        public Nullable<System.DateTime> FechaResolucion { get; set; }
        public Nullable<System.DateTime> FechaEventoresolucion { get; set; }
        public Nullable<int> idUsuarioSentencia { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual Promociones Promociones { get; set; }
    }
}
