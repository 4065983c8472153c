namespace TORRELIO.Common.Collections
{
    using System;
    using System.Collections.Generic;

    /// <summary>A segment of a read-only list.</summary>
    /// <typeparam name="T">The type of the elements in the list.</typeparam>
    public class ReadOnlyListSegment<T> : IReadOnlyList<T>
    {
        /// <summary>The number of items in the collection.</summary>
        private readonly int count;

        /// <summary>The wrapped collection.</summary>
        private readonly IReadOnlyList<T> list;

        /// <summary>
        /// The offset from the beginning of the collection to start reading from.
        /// </summary>
        private readonly int offset;

        /// <summary>Initializes a new instance of the <see cref="ReadOnlyListSegment{T}" /> class.</summary>
        /// <param name="list">The wrapped collection.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public ReadOnlyListSegment(IReadOnlyList<T> list, int offset, int count)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            if (offset < 0 || offset > list.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }

            if (count < 0 || offset + count > list.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            this.count = count;
            this.list = list;
            this.offset = offset;
        }

        /// <summary>Gets the item at the specified index.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The item at the specified index.</returns>
        public T this[int index] => this.list[this.offset + index];

        /// <summary>Gets the number of items in the collection.</summary>
        public int Count => this.count;

        /// <summary>Gets the enumerator.</summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<T>
            GetEnumerator()
        {
            for (int i = 0; i < this.count; i++)
            {
                yield return this.list[this.offset + i];
            }
        }

        /// <summary>Gets the enumerator.</summary>
        /// <returns>The enumerator.</returns>
        System.Collections.IEnumerator
            System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
