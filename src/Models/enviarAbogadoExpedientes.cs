/*
 * Pairs one string key with a list of strings; the list stays null until assigned.
 */
namespace Reexpediciones.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class enviarAbogadoExpedientes
    {
        public string UsuarioId { get; set; }
        public List<string> Expedientes { get; set; }
    }
}
