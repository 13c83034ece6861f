/*
 * Holds state shared across this partial controller class: two Entity Framework contexts and a
 * random generator, each created fresh with every controller instance.
 */
using System;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web.Mvc;
using Reexpediciones.Models;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Web.SessionState;
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json;

namespace Reexpediciones.Controllers
{
    public partial class AbogadosController : Controller
    {
        private SentenciasEntities db = new SentenciasEntities();
        private CedulasProfEntities dbCedulas = new CedulasProfEntities();
        /// <summary>
        /// On .NET Framework the default seed comes from the system clock.
        /// </summary>
        private readonly Random _random = new Random();
    }
}
