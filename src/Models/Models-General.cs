/*
 * Defines plain model classes. Base64File carries a file as base64 text and can write the decoded
 * bytes to disk. BitacoraMesa and Bit_ExpedienteEdoProcesal hang off an Expediente. BoletinExterno
 * and BoletinJurisdiccional hold bulletin entries. The four non-file classes share the same audit
 * pattern: an Activo flag, a creation date and user id, and nullable modification and deletion
 * dates and user ids.
 */
using System;

namespace Reexpediciones.Models
{
    public class Base64File {
        /// <summary>
        /// Guardar uses only base64; filesize, filetype and filename are carried along but play no
        /// part in what is written.
        /// </summary>
        public long filesize { get; set; }
        public string filetype { get; set; }
        public string filename { get; set; }
        public string base64 { get; set; }
        public Base64File() { }
        /// <summary>
        /// Decodes base64 and writes the bytes to destino, creating the file or replacing an
        /// existing one. The target directory must already exist. A null base64 throws
        /// ArgumentNullException, and text that is not valid base64 throws FormatException before
        /// anything is written. For example, a four-character unpadded base64 string decodes to
        /// three bytes.
        /// </summary>
        public void Guardar(string destino)
        {
            var imageBytes = Convert.FromBase64String(this.base64);
            System.IO.File.WriteAllBytes(destino, imageBytes);
        }
    }
    public class BitacoraMesa
    {
        public int id { get; set; }
        public int idExpediente { get; set; }
        public string Descripcion { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        /// <summary>
        /// Unlike FechaAcuerdo, FechaTermino is nullable, so an entry can exist without an end
        /// date.
        /// </summary>
        public Nullable<System.DateTime> FechaTermino { get; set; }
        public virtual Expediente Expediente { get; set; }
        public BitacoraMesa()
        {
        }
    }
    public class Bit_ExpedienteEdoProcesal
    {
       
        /// <summary>
        /// Pairs the scalar ids idExpediente and idEstadoProcesal with the Expediente and
        /// EstadoProcesal navigations.
        /// </summary>
        public int id { get; set; }
        public int idExpediente { get; set; }
        public int idEstadoProcesal { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    
        public virtual EstadoProcesal EstadoProcesal { get; set; }
        public virtual Expediente Expediente { get; set; }
        public Bit_ExpedienteEdoProcesal()
        {
        }
    }

    /// <summary>
    /// Has no navigation properties. The expediente number is stored as text, and actor and
    /// authority are stored as text rather than ids.
    /// </summary>
    public class BoletinExterno
    {
        #region Constructor
        public BoletinExterno()
        {
            
        }
        #endregion
        public int id { get; set; }
        public string numExpediente { get; set; }
        public string Actor { get; set; }
        public string Autoridad { get; set; }
        public string Acuerdo { get; set; }
        public System.DateTime FechaAcuerdo { get; set; }
        public int Sala { get; set; }
        /// <summary>
        /// Autorizado_Web is a nullable bool, so a new BoletinExterno starts with null here. The
        /// non-nullable AutorizadoWeb in BoletinJurisdiccional starts as false.
        /// </summary>
        public Nullable<bool> Autorizado_Web { get; set; }
        public Nullable<int> idExterno { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
    }

    public class BoletinJurisdiccional
    {
        public int id { get; set; }
        public int idAcuerdo { get; set; }
        public string Sintesis { get; set; }
        public System.DateTime FechaBoletin { get; set; }
        /// <summary>
        /// Every party reference (idParte, idActor, idAutoridad, idTercero and idExt) is optional,
        /// so an entry may name any combination of parties or none.
        /// </summary>
        public Nullable<int> idParte { get; set; }
        public Nullable<int> idActor { get; set; }
        public Nullable<int> idAutoridad { get; set; }
        public Nullable<int> idTercero { get; set; }
        public Nullable<int> idExt { get; set; }
        public bool AutorizadoWeb { get; set; }
        public Nullable<int> idExterno { get; set; }
        public bool Activo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<System.DateTime> FechaEliminacion { get; set; }
        public int IdUsuarioAlta { get; set; }
        public Nullable<int> IdUsuarioModificacion { get; set; }
        public Nullable<int> IdUsuarioEliminacion { get; set; }
        public Nullable<bool> listaAcuerdos { get; set; }
    
        public virtual Acuerdo Acuerdo { get; set; }
        public BoletinJurisdiccional()
        {

        }
    }
}
