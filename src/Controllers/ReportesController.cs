/*
 * Serves the report pages: Index renders its view directly, and RF22 passes the RF22 column
 * dictionary to its view through ViewData, both whole and regrouped.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using Reexpediciones.Models;
using Oware.Util;
using Reexpediciones.Models.Reportes;

using System.Security.Cryptography;
using Spire.Doc;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json;

namespace Reexpediciones.Controllers
{
    public class ReportesController : Controller
    {
        // GET: Reportes
        public ActionResult Index()
        {            
            return View();
        }

        public ActionResult RF22() 
        {
            var columnsDictionary = Reexpediciones.Models.Reportes.RF22.GetColumnsDictionary();
            // The dictionary's key/value pairs are turned into a list, then grouped with Chunk
            // using a size of 4.
            var values = 
                columnsDictionary
                .ToList()
                .Chunk(4);

            // The view reads these under the keys "values" and "columns".
            ViewData["values"] = values;
            ViewData["columns"] = columnsDictionary;

            return View();
        }
    }
}
