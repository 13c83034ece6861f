namespace Reexpediciones.Models
{
    using System;
    
    public partial class Abogado
    {
        public int id { get; set; }
        public Nullable<int> idUsuario { get; set; }
        public string Usuario { get; set; }
        public string numRegistro { get; set; }
        public string Nombre { get; set; }
        public string ApellidoPaterno { get; set; }
        public string ApellidoMaterno { get; set; }
        public string CedulaProfesional { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }
}
