/*
 * Offers a read-only window of count elements, starting at offset, over an existing IReadOnlyList
 * without copying. Reads are shifted by the offset and go to the underlying list, so later changes
 * to that list show through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TORRELIO.Common
{
	/// <summary>
	/// Represents a strongly-typed and indexed read-only collection of objects that can be accessed by index.
	/// </summary>
	/// <typeparam name="T">The element type of the list.</typeparam>
	[SuppressMessage("Microsoft.Maintainability", "CA1067:OverrideMethodsOnErrorTypesCorrectly",
		Justification = @"Think 'List' not 'Exception'.")]
	[Obsolete(@"Use TORRELIO.Common.Collections.ReadOnlyListSegment`1 instead.")]
	public class ReadOnlyListSegment<T> : IReadOnlyList<T>
	{
		private readonly int count;
		private readonly IReadOnlyList<T> list;
		private readonly int offset;

		/// <summary>
		/// Initializes a new instance that represents the supplied list segment.
		/// </summary>
		/// <param name="list">The list to represent.</param>
		/// <param name="offset">The offset of the first element in the list segment.</param>
		/// <param name="count">The number of elements in the list segment.</param>
		public ReadOnlyListSegment(
			IReadOnlyList<T> list,
			int offset,
			int count)
		{
			this.count = count;
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}
			// Offset may equal the list's length for an empty segment, so an empty list can be
			// wrapped; for a list of 5, offset 4 allows a count of 0 or 1.
			if (offset < 0 || offset > list.Count)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			if (count < 0 || offset + count > list.Count)
			{
				throw new ArgumentOutOfRangeException("count");
			}

			this.list = list;
			this.offset = offset;
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <returns>
		/// The element at the specified index.
		/// </returns>
		/// <param name="index">The zero-based index of the element to get.</param>
		public T this[int index]
		{
			// With offset 3, index 0 returns underlying element 3.
			get { return list[offset + index]; }
		}

		/// <summary>
		/// Gets the number of elements contained in the list view.
		/// </summary>
		/// <returns>
		/// The number of elements contained in the list view.
		/// </returns>
		public int Count
		{
			// This is the window length fixed at construction, not the underlying list's length.
			get { return this.count; }
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<T> GetEnumerator()
		{
			// Yields exactly count elements and reads the underlying list each time, so changes
			// made during enumeration are seen.
			for (var i = 0; i < this.count; i++)
			{
				yield return this.list[this.offset + i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
