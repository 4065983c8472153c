/*
 * Extension helpers over sequences, lists and dictionaries. They offer a bounded count test that
 * avoids walking whole sequences, read-only and set views, null-to-empty substitution, an eager
 * ForEach, and dictionary lookups that fall back to a default.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;

namespace TORRELIO.Common
{
    public static class EnumerableExtensions
    {
        public static bool HasMoreThan<T>(this IEnumerable<T> source, int count)
        {
            if (count < 0)
            {
                // a source can never have a negative amount of elements.
                return true;
            }

            // Optimization for ICollections
            switch (source)
            {
                // Types that expose a count answer in constant time. The generic interface is
                // tried first, then the non-generic one, then the read-only one; only if none
                // match is the sequence enumerated.
                case ICollection<T> genericCollection: return genericCollection.Count > count;
                case System.Collections.ICollection nonGenericCollection: return nonGenericCollection.Count > count;
                case IReadOnlyCollection<T> readOnlyCollection: return readOnlyCollection.Count > count;
            }

            // manually walk up to the amount of elements
            using (var enumerator = source.GetEnumerator())
            {
                // Returns true only after count + 1 successful MoveNext calls. For count 2, a
                // three-element sequence returns true and a two-element one returns false.
                // Enumeration stops after at most count + 1 items, so infinite sequences also
                // work.
                for (var i = 0; i <= count; i++)
                {
                    if (!enumerator.MoveNext())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static IReadOnlyList<T> AsReadOnly<T>(this IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            // ReadOnlyCollection wraps the list without copying it, so later changes to the list
            // show through the returned view.
            return new ReadOnlyCollection<T>(list);
        }

        public static ISet<T> ToSet<T>(this IEnumerable<T> source)
        {
            // Duplicates collapse under the default equality comparer of T.
            return new HashSet<T>(source);
        }

        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
        {
            // Lets callers enumerate a possibly null sequence without a separate null check.
            return source ?? Enumerable.Empty<T>();
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            // Runs immediately, unlike LINQ operators, and an exception from action stops the loop
            // at that item.
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Returns the value associated with the specified key, or the default value of the value type if the key is not found.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                return default(TValue);
            }

            return value;
        }

        /// <summary>
        /// Returns the value associated with the specified key, or the given default value if the key is not found.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                return defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Returns the value associated with the specified key, or the result of the default value generator if the key is not found.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValueGenerator)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                // The generator runs only when the key is missing, so an expensive default is not
                // built when the key is found.
                return defaultValueGenerator();
            }

            return value;
        }
    }
}
