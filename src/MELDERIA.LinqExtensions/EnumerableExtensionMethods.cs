using System;
using System.Collections.Generic;
using System.Linq;

namespace MELDERIA.LinqExtensions
{
    public static class EnumerableExtensionMethods
    {
        /// <summary>
        /// Calls <paramref name="action"/> for each element, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            foreach (var item in source)
                action(item);
        }

        /// <summary>
        /// True when <paramref name="source"/> is null or has no element.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
    }
}
