/*
 * Multimap from a key to a list of its values, with one List per key under the comparer given at
 * construction. Values may repeat under a key, and ContainsKeyValuePair matches values with the
 * default equality of List.Contains.
 */
using System;
using System.Collections.Generic;

namespace BPMAFileGenerator
{
    /// <summary>
    /// A key with many values.
    /// </summary>
    public class LookupDictionary<TKey, TValue>
    {
        /// <summary>
        /// The comparer decides key equality; for example, StringComparer.OrdinalIgnoreCase makes
        /// "A" and "a" one key.
        /// </summary>
        public LookupDictionary(IEqualityComparer<TKey> comparer)
        {
            m_values = new Dictionary<TKey, List<TValue>>(comparer);
        }

        public void Add(TKey key, TValue value)
        {
            List<TValue> values;
            // A key's list is created only on its first Add, so no key ever maps to an empty list.
            if (!m_values.TryGetValue(key, out values))
            {
                values = new List<TValue>();
                m_values.Add(key, values);
            }
            values.Add(value);
        }

        public bool ContainsKeyValuePair(TKey key, TValue value)
        {
            List<TValue> values;
            return m_values.TryGetValue(key, out values) && values.Contains(value);
        }


        private Dictionary<TKey, List<TValue>> m_values;
    }
}
