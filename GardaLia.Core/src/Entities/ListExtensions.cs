/*
 * Provides two list helpers: an equality check made position by position, and an in-place sort
 * that writes through the IList indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GardaLia.Core.Entities
{
    public static class ListExtensions
    {
        public static bool AreEquivalent<T>(this IEnumerable<T> left,
                                            IEnumerable<T> right,
                                            Func<T, T, bool> predicate)
        {
            var l = left.ToList();
            var r = right.ToList();
            // Counts are compared first, so sequences of different length are unequal without
            // calling the predicate. Otherwise element i of left is paired with element i of
            // right, so order matters. Two empty sequences are equivalent.
            return l.Count == r.Count && l.Select((l1, i) => predicate(l1, r[i])).All(c => c);
        }

        /// <summary>
        /// Sorts a list in place by the comparer, whatever list type stands behind the interface.
        /// </summary>
        public static void Sort<T>(this IList<T> list, IComparer<T> comparer)
        {
            // OrderBy is stable, so items the comparer calls equal keep their order; the sorted
            // copy is then written back slot by slot.
            var sorted = list.OrderBy(c => c, comparer).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                list[i] = sorted[i];
            }
        }
    }
}
