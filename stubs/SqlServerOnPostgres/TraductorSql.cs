// Part of the SQL Server stand-in: rewrites the T-SQL that Entity Framework writes for SQL Server
// into PostgreSQL. What PostgreSQL lacks and this text still uses is in compat.sql.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerOnPostgres
{
    internal static class TraductorSql
    {
        // Text literals, [names], words (with @parameters), parentheses, any other character; blanks are skipped.
        private static readonly Regex Piezas = new Regex(
            @"(?<texto>N?'(?:[^']|'')*')|(?<nombre>\[(?:[^\]]|\]\])*\])|(?<palabra>[@#A-Za-z_][\w@#$]*)|(?<abre>\()|(?<cierra>\))|(?<otro>\S)",
            RegexOptions.Singleline | RegexOptions.Compiled);

        // After an INSERT or UPDATE, EF reads back the values that the database set with this SELECT.
        private static readonly Regex LecturaDeVuelta = new Regex(
            @"\s*SELECT\s+(?<columnas>.+?)\s+FROM\s+\S+(?:\s+AS\s+\S+)?\s+WHERE\s+@@ROWCOUNT\s*>\s*0\b.*$",
            RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static string Traducir(string texto, CommandType tipo, IEnumerable<string> parametros)
        {
            // A procedure of the model is a PostgreSQL function of the same name, its parameters in the model's order.
            if (tipo == CommandType.StoredProcedure)
                return "SELECT * FROM " + Reescribir(texto) + "(" + string.Join(", ", parametros.Select(p => "@" + p.TrimStart('@'))) + ")";
            // An insert or update with database-set values returns them in the same statement
            // through RETURNING. SQL Server's text instead runs a second SELECT guarded by
            // @@ROWCOUNT > 0.
            texto = LecturaDeVuelta.Replace(texto, " RETURNING ${columnas}");
            return Reescribir(texto);
        }

        private static string Reescribir(string texto)
        {
            List<Match> piezas = Piezas.Matches(texto).Cast<Match>().ToList();
            var salida = new StringBuilder();
            var limites = new Dictionary<int, string>();
            int nivel = 0, copiado = 0;
            for (int i = 0; i < piezas.Count; i++)
            {
                Match pieza = piezas[i];
                string valor = pieza.Value;
                salida.Append(texto, copiado, pieza.Index - copiado);
                if (pieza.Groups["texto"].Success)
                    valor = valor.TrimStart('N');
                else if (pieza.Groups["nombre"].Success)
                    valor = "\"" + valor.Substring(1, valor.Length - 2).Replace("]]", "]").Replace("\"", "\"\"") + "\"";
                else if (pieza.Groups["abre"].Success)
                    nivel++;
                else if (pieza.Groups["cierra"].Success)
                    valor = Limite(limites, nivel--) + valor;
                else if (pieza.Groups["palabra"].Success)
                {
                    switch (valor.ToUpperInvariant())
                    {
                        case "INSERT":
                            if (Siguiente(piezas, i) != "INTO") valor += " INTO";
                            break;
                        case "DELETE":
                            if (Siguiente(piezas, i) != "FROM") valor += " FROM";
                            break;
                        // Every LIKE becomes ILIKE, so matches here ignore case whatever the
                        // column's collation. SQL Server's LIKE follows the collation.
                        case "LIKE":
                            valor = "ILIKE";
                            break;
                        case "NVARCHAR":
                        case "VARCHAR":
                            if (Siguiente(piezas, i) == "(" && Siguiente(piezas, i + 1) == "MAX")
                            {
                                valor = "text";
                                i += 3;
                            }
                            break;
                        case "TOP":
                            // SELECT TOP (n) ... becomes SELECT ... LIMIT n at the end of the same level.
                            int fin = Cierre(piezas, i + 1);
                            limites[nivel] = Reescribir(texto.Substring(piezas[i + 1].Index, piezas[fin].Index + 1 - piezas[i + 1].Index));
                            i = fin;
                            valor = "";
                            break;
                    }
                }
                salida.Append(valor);
                copiado = piezas[i].Index + piezas[i].Length;
            }
            return salida.Append(texto, copiado, texto.Length - copiado).Append(Limite(limites, 0)).ToString();
        }

        private static string Siguiente(List<Match> piezas, int i)
        {
            return i + 1 < piezas.Count ? piezas[i + 1].Value.ToUpperInvariant() : "";
        }

        private static string Limite(Dictionary<int, string> limites, int nivel)
        {
            string limite;
            if (!limites.TryGetValue(nivel, out limite))
                return "";
            limites.Remove(nivel);
            return " LIMIT " + limite;
        }

        private static int Cierre(List<Match> piezas, int abre)
        {
            int nivel = 0;
            for (int i = abre; i < piezas.Count; i++)
            {
                if (piezas[i].Groups["abre"].Success) nivel++;
                if (piezas[i].Groups["cierra"].Success && --nivel == 0) return i;
            }
            return piezas.Count - 1;
        }
    }
}
