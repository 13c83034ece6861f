using System.Collections.Generic;
using System.Linq;

namespace Reexpediciones.Models.Reportes
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Splits a sequence into groups of <paramref name="size"/> items, the last one shorter
        /// (as .NET 6's Enumerable.Chunk, which .NET Framework lacks).
        /// </summary>
        public static IEnumerable<T[]> Chunk<T>(this IEnumerable<T> source, int size)
        {
            var list = source.ToList();
            for (int i = 0; i < list.Count; i += size)
                yield return list.Skip(i).Take(size).ToArray();
        }
    }
}
