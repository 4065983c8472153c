/*
 * BindingList that data-bound controls can sort by clicking a property column. ApplySortCore
 * records the property and direction, sorts the backing List<T> in place and raises a Reset
 * notification so bound controls redraw. Compare applies the direction on top of OnComparison,
 * which orders by property value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CertificateGenerator
{
    public class SortableBindingList<T> : BindingList<T> where T : class
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public SortableBindingList()
        {
        }

        /// <summary>
        /// The given list becomes the backing store, so sorting reorders that caller's list too;
        /// the parameterless base also keeps its items in a List&lt;T&gt;.
        /// </summary>
        public SortableBindingList(List<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;

        protected override ListSortDirection SortDirectionCore => sortDirection;

        protected override PropertyDescriptor SortPropertyCore => sortProperty;

        /// <summary>
        /// Only clears the sort state; the items keep their sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
            isSorted = false;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            // Sorting needs List<T>.Sort, so any other backing list type is rejected.
            if (!(Items is List<T> sortableList))
            {
                throw new InvalidOperationException(Properties.Resources.SortableBindingListInvalidTypeMessage);
            }

            // List<T>.Sort is not stable, so items with equal values may swap places.
            sortableList.Sort(Compare);

            isSorted = true;
            //fire an event that the list has been changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T lhs, T rhs)
        {
            var result = OnComparison(lhs, rhs);
            //invert if descending
            if (sortDirection == ListSortDirection.Descending)
            {
                result = -result;
            }

            return result;
        }

        /// <summary>
        /// Null values sort first when ascending: values null, 3 and 1 sort as null, 1, 3. Values
        /// that are not IComparable fall back to comparing their ToString text.
        /// </summary>
        private int OnComparison(T lhs, T rhs)
        {
            if (sortProperty == null)
            {
                return 0;
            }

            var lhsValue = sortProperty.GetValue(lhs);
            var rhsValue = sortProperty.GetValue(rhs);
            if (object.Equals(lhsValue, rhsValue))
            {
                return 0;
            }

            if (lhsValue == null)
            {
                return -1;
            }

            if (rhsValue == null)
            {
                return 1;
            }

            if (lhsValue is IComparable comparable)
            {
                return comparable.CompareTo(rhsValue);
            }

            return lhsValue.ToString().CompareTo(rhsValue.ToString());
        }
    }
}
