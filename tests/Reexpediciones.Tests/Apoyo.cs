using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Npgsql;

namespace Reexpediciones.Tests
{
    /// <summary>
    /// What tests read besides the pages: JSON replies, database rows, the messages that the mail
    /// sink writes under .run/mail/new/ and the text of a PDF.
    /// </summary>
    public static class Apoyo
    {
        /// <summary>The repository's root (the tests run from tests/Reexpediciones.Tests/bin/).</summary>
        public static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));

        /// <summary>A JSON reply: a Dictionary for an object, an object[] for a list.</summary>
        public static dynamic Json(HttpResponseMessage respuesta)
        {
            return new JavaScriptSerializer().DeserializeObject(respuesta.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Runs one statement on a database of the running program; values are @p0, @p1, ...</summary>
        public static object Sql(string baseDeDatos, string sql, params object[] valores)
        {
            using (var conexion = new NpgsqlConnection("Host=127.0.0.1;Database=" + baseDeDatos + ";Username=reexpediciones;Password=reexpediciones"))
            using (var comando = new NpgsqlCommand(sql, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("p" + i, valores[i]);
                conexion.Open();
                return comando.ExecuteScalar();
            }
        }

        /// <summary>The first message in the sink's mailbox that <paramref name="cumple"/> accepts, as its
        /// headers followed by each base64 part decoded; null when none arrives within five seconds.</summary>
        public static string Correo(Func<string, bool> cumple)
        {
            string buzon = Path.Combine(Raiz, ".run", "mail", "new");
            for (int intento = 0; intento < 50; intento++, Thread.Sleep(100))
            {
                string mensaje = Directory.GetFiles(buzon).OrderBy(f => f).Select(f => Decodificar(File.ReadAllText(f))).FirstOrDefault(cumple);
                if (mensaje != null)
                    return mensaje;
            }
            return null;
        }

        private static string Decodificar(string crudo)
        {
            var texto = new StringBuilder(crudo);
            string[] lineas = crudo.Replace("\r", "").Split('\n');
            for (int i = 0; i < lineas.Length; i++)
            {
                if (!lineas[i].Equals("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase))
                    continue;
                while (i < lineas.Length && lineas[i] != "")
                    i++;
                var base64 = new StringBuilder();
                while (++i < lineas.Length && lineas[i] != "" && !lineas[i].StartsWith("--"))
                    base64.Append(lineas[i]);
                texto.Append('\n').Append(Encoding.UTF8.GetString(Convert.FromBase64String(base64.ToString())));
            }
            return texto.ToString();
        }

        /// <summary>A PDF's bytes as Latin-1 text with each of its deflated streams inflated, so that the
        /// strings it draws can be looked for.</summary>
        public static string TextoPdf(byte[] pdf)
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            string crudo = latin1.GetString(pdf);
            var texto = new StringBuilder(crudo);
            for (int i = crudo.IndexOf("stream"); i >= 0; i = crudo.IndexOf("stream", i + 6))
            {
                if (i >= 3 && crudo.Substring(i - 3, 3) == "end")
                    continue;
                int inicio = crudo.IndexOf('\n', i) + 1, fin = crudo.IndexOf("endstream", inicio);
                try
                {
                    using (var inflado = new DeflateStream(new MemoryStream(pdf, inicio + 2, fin - inicio - 2), CompressionMode.Decompress))
                    using (var salida = new MemoryStream())
                    {
                        inflado.CopyTo(salida);
                        texto.Append(latin1.GetString(salida.ToArray()));
                    }
                }
                catch (Exception)
                {
                    // Not a deflated stream (an image): nothing to read.
                }
            }
            return texto.ToString();
        }
    }
}
