/*
 * Lets a bound grid sort by a column's property: ApplySortCore orders the items by that property's
 * value, writes them back into the wrapped list, records the sort for the IsSorted, SortDirection
 * and SortProperty queries, and raises one Reset so the grid redraws.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Valmetix.LocalDataStorage
{
    /// <summary>
    /// A binding list that a grid can sort by the clicked column's property, both directions. The
    /// wrapped list itself is reordered.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        bool isSorted;
        ListSortDirection sortDirection;
        PropertyDescriptor sortProperty;

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;
        protected override ListSortDirection SortDirectionCore => sortDirection;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Values are compared through Comparer<object>.Default, so they must be IComparable;
            // nulls sort first, and OrderBy keeps equal keys in their old order.
            List<T> sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(item => prop.GetValue(item), Comparer<object>.Default).ToList()
                : Items.OrderByDescending(item => prop.GetValue(item), Comparer<object>.Default).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                Items[i] = sorted[i];
            }

            isSorted = true;
            sortDirection = direction;
            sortProperty = prop;
            // Writing Items[i] raises no change events, so this single Reset is what refreshes a
            // bound grid.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
