/*
 * Builds IEqualityComparer<T> instances from delegates so that LINQ operators, dictionaries and
 * hash sets can use custom equivalence. Comparison or predicate delegates become a
 * FuncEqualityComparer, which hashes every item to 0 unless a hash generator is given. A key
 * selector becomes a KeySelectorEqualityComparer, which compares and hashes the selected key with
 * the default or a supplied key comparer.
 */
using System;
using System.Collections.Generic;

namespace TORRELIO.Common
{
    /// <summary>
    /// A utility class to control what should be regarded as equivalent by equality comparisons.
    /// </summary>
    public static class Equality<T>
    {
        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given comparer delegate.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance returns the same value from <see cref="IEqualityComparer{T}.GetHashCode(T)"/> every time for each unique instance passed.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer(Comparison<T> comparer)
        {
            return new FuncEqualityComparer(comparer);
        }

        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given comparer delegate.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance returns the same value from <see cref="IEqualityComparer{T}.GetHashCode(T)"/> every time for each unique instance passed.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer(Func<T, T, bool> comparer)
        {
            return new FuncEqualityComparer(comparer);
        }

        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given comparer and hash code generator delegates.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance uses the given hash code generator for <see cref="IEqualityComparer{T}.GetHashCode(T)"/>.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer(Comparison<T> comparer, Func<T, int> hashCodeGenerator)
        {
            return new FuncEqualityComparer(comparer, hashCodeGenerator);
        }

        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given comparer and hash code generator delegates.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance uses the given hash code generator for <see cref="IEqualityComparer{T}.GetHashCode(T)"/>.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer(Func<T, T, bool> comparer, Func<T, int> hashCodeGenerator)
        {
            return new FuncEqualityComparer(comparer, hashCodeGenerator);
        }

        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given key selector delegate.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance uses the selector result for determining equality.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer<TKey>(Func<T, TKey> keySelector)
        {
            // Example: Equality<string>.CreateComparer(s => s.Length) treats "ab" and "cd" as
            // equal and gives both the hash of 2.
            return new KeySelectorEqualityComparer<TKey>(keySelector, null);
        }

        /// <summary>
        /// Creates a new <see cref="IEqualityComparer{T}"/> instance from the given key selector delegate and key comparer.
        /// <para />
        /// The resulting <see cref="IEqualityComparer{T}"/> instance uses the selector result and the key comparer for determining equality.
        /// </summary>
        public static IEqualityComparer<T> CreateComparer<TKey>(Func<T, TKey> keySelector, IEqualityComparer<TKey> keyComparer)
        {
            return new KeySelectorEqualityComparer<TKey>(keySelector, keyComparer);
        }

        private class FuncEqualityComparer : IEqualityComparer<T>
        {
            private readonly Func<T, T, bool> comparer;
            private readonly Func<T, int> hashCodeGenerator;

            /// <summary>
            /// A Comparison is adapted to equality by treating a result of 0 as equal; ordering
            /// results are otherwise ignored.
            /// </summary>
            public FuncEqualityComparer(Comparison<T> comparer)
                : this((x, y) => comparer(x, y) == 0, item => 0)
            {
            }

            public FuncEqualityComparer(Func<T, T, bool> comparer)
                : this(comparer, item => 0)
            {
            }

            public FuncEqualityComparer(Comparison<T> comparer, Func<T, int> hashCodeGenerator)
                : this((x, y) => comparer(x, y) == 0, hashCodeGenerator)
            {
            }

            public FuncEqualityComparer(Func<T, T, bool> comparer, Func<T, int> hashCodeGenerator)
            {
                // The delegates are invoked as given, so a hash generator must give equal items
                // equal hashes for hashing containers to find matches.
                this.comparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
                this.hashCodeGenerator = hashCodeGenerator ?? throw new ArgumentNullException(nameof(hashCodeGenerator));
            }

            /// <summary>
            /// Null items are passed to the delegate unchanged; it alone decides how they compare.
            /// </summary>
            public bool Equals(T x, T y)
            {
                return comparer(x, y);
            }

            /// <summary>
            /// The default generator returns 0 for every item. That keeps equal items hashing alike
            /// for any comparer, but it puts all items in one bucket, so hashing containers compare
            /// each lookup against every stored item.
            /// </summary>
            public int GetHashCode(T obj)
            {
                return hashCodeGenerator(obj);
            }
        }

        private class KeySelectorEqualityComparer<TKey> : IEqualityComparer<T>
        {
            private readonly Func<T, TKey> keySelector;
            private readonly IEqualityComparer<TKey> keyComparer;

            public KeySelectorEqualityComparer(Func<T, TKey> keySelector, IEqualityComparer<TKey> keyComparer)
            {
                this.keySelector = keySelector ?? throw new ArgumentNullException(nameof(keySelector));
                // Passing null selects the key type's default equality, so
                // CreateComparer(keySelector) and CreateComparer(keySelector, null) behave alike.
                this.keyComparer = keyComparer ?? EqualityComparer<TKey>.Default;
            }

            public bool Equals(T x, T y)
            {
                // The selector runs again on both items at every comparison and on each hash
                // request, because keys are not cached.
                return keyComparer.Equals(keySelector(x), keySelector(y));
            }

            public int GetHashCode(T obj)
            {
                // Hashing the selected key with the same comparer that compares keys keeps Equals
                // and GetHashCode consistent.
                return keyComparer.GetHashCode(keySelector(obj));
            }
        }
    }
}
