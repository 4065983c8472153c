/*
 * Presents a fixed window of an existing list as a list of its own, without copying. Every read
 * and write is shifted by the offset and passed to the underlying list, so changes show up in
 * both. The window's position and length are fixed at construction. Members that would change its
 * length throw NotSupportedException, and so does IndexOf. Enumeration, Contains and CopyTo visit
 * only the count elements that start at the offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TORRELIO.Common
{
	/// <summary>
	/// Represents a strongly-typed and indexed collection of objects that can be accessed by index.
	/// </summary>
	/// <typeparam name="T">The element type of the list.</typeparam>
	[SuppressMessage("Microsoft.Maintainability", "CA1067:OverrideMethodsOnErrorTypesCorrectly",
		Justification = "Think 'List' not 'Exception'.")]
	[Obsolete("Use TORRELIO.Common.Collections.ListSegment`1 instead.")]
	public class ListSegment<T> : IList<T>, IList
	{
		/// <summary>
		/// Window bounds fixed at construction; the constructor checks that offset + count does not
		/// exceed the underlying list's length at that moment.
		/// </summary>
		private readonly int count;
		private readonly IList<T> list;
		private readonly int offset;

		/// <summary>
		/// Initializes a new instance that represents the supplied list segment.
		/// </summary>
		/// <param name="list">The list to represent.</param>
		/// <param name="offset">The offset of the first element in the list segment.</param>
		/// <param name="count">The number of elements in the list segment.</param>
		public ListSegment(
			IList<T> list,
			int offset,
			int count)
		{
			this.count = count;
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}
			// Offset may equal the list's length when count is zero, so an empty window at the end,
			// or over an empty list, can be made.
			if (offset < 0 || offset > list.Count)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			// For a list of 10 with offset 8, count 2 passes and count 3 fails because 8 + 3 > 10.
			if (count < 0 || offset + count > list.Count)
			{
				throw new ArgumentOutOfRangeException("count");
			}

			this.list = list;
			this.offset = offset;
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <returns>
		/// The element at the specified index.
		/// </returns>
		/// <param name="index">The zero-based index of the element to get or set.</param>
		public T this[int index]
		{
			// The index is translated by adding the offset: with offset 3, index 2 reads or writes
			// underlying element 5.
			get { return list[offset + index]; }
			set { list[offset + index] = value; }
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="item"></param>
		/// <exception cref="NotSupportedException"></exception>
		public void Add(T item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <exception cref="NotSupportedException"></exception>
		public void Clear()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Contains(T item)
		{
			// Scans only the window, comparing with object.Equals, so value types are boxed and a
			// null item matches a null element.
			for (var i = this.offset; i < this.offset + this.count; i++)
			{
				if (Equals(this.list[i], item))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="arrayIndex"></param>
		public void CopyTo(T[] array, int arrayIndex)
		{
			// Copies count elements in order, starting at arrayIndex; a null or too-short array
			// surfaces as the array access's own exception.
			for (var i = 0; i < this.count; i++)
			{
				array[arrayIndex + i] = this.list[this.offset + i];
			}
		}

		/// <summary>
		/// Gets the number of elements contained in the list view.
		/// </summary>
		/// <returns>
		/// The number of elements contained in the list view.
		/// </returns>
		public int Count
		{
			get { return this.count; }
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<T> GetEnumerator()
		{
			for (var i = 0; i < this.count; i++)
			{
				yield return this.list[this.offset + i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(T item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		/// <exception cref="NotSupportedException"></exception>
		public void Insert(int index, T item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		public bool IsReadOnly
		{
			// Reports the underlying list's flag, even though Add, Remove and the other resizing
			// members of this view always throw.
			get { return this.list.IsReadOnly; }
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		/// <exception cref="NotSupportedException"></exception>
		public bool Remove(T item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Inherited.
		/// </summary>
		/// <param name="index"></param>
		/// <exception cref="NotSupportedException"></exception>
		public void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		bool IList.IsFixedSize
		{
			get { return true; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		int IList.Add(object value)
		{
			throw new NotSupportedException();
		}

		bool IList.Contains(object value)
		{
			return (value == null || value is T) && Contains((T)value);
		}

		int IList.IndexOf(object value)
		{
			throw new NotSupportedException();
		}

		void IList.Insert(int index, object value)
		{
			throw new NotSupportedException();
		}

		void IList.Remove(object value)
		{
			throw new NotSupportedException();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			for (var i = 0; i < this.count; i++)
			{
				array.SetValue(this.list[this.offset + i], index + i);
			}
		}
	}
}
