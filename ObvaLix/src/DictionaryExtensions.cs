/*
 * Looks up a key and returns the value type's default instead of failing when the dictionary is
 * null, empty, or lacks the key.
 */
using System.Collections.Generic;

namespace ObvaLix {
    internal static class DictionaryExtensions {
        internal static TValue GetValueOrDefault<TKey, TValue> (this IDictionary<TKey, TValue> source, TKey key) {
            if (source == null || source.Count == 0) {
                return default (TValue);
            }
            TValue result;
            if (source.TryGetValue (key, out result)) {
                return result;
            } else {
                return default (TValue);
            }
        }
    }
}
