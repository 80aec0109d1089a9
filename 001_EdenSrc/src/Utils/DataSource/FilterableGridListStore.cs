/*
 * Puts a filtered view over GridListStore's rows, keeping only the rows the predicate accepts.
 * Count, indexing, enumeration, IndexOf, Find and RemoveAt all work in view positions and map back
 * to the rows list where the base class needs it. The view is built on first use and dropped on
 * every list change or filter change, so the next access rebuilds it.
 */
namespace Eden.Src.Utils.DataSource
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// A list store whose view can be narrowed by a predicate (the account picker's boxes): the
    /// list shows, counts and finds only the rows the predicate keeps; all rows stay held.
    /// </summary>
    public class FilterableGridListStore : GridListStore
    {
        /// <summary>
        /// EmptyGridDataSourceRowPredicate.Instance means no filter; SetFilter turns a null
        /// predicate into it.
        /// </summary>
        private IGridDataSourceRowPredicate predicate = EmptyGridDataSourceRowPredicate.Instance;
        private List<IGridDataSourceRow> view;

        public FilterableGridListStore(IDictionary<string, ListSortDirection> initialSort) : base(initialSort)
        {
        }

        private List<IGridDataSourceRow> View
        {
            get
            {
                if (view == null)
                {
                    // With no filter the view is the rows list itself. Rows that are not
                    // IGridDataSourceRowView are always kept, since the predicate can only test
                    // views.
                    view = ReferenceEquals(predicate, EmptyGridDataSourceRowPredicate.Instance)
                        ? rows
                        : rows.Where(x => !(x is IGridDataSourceRowView) || predicate.Matches((IGridDataSourceRowView)x)).ToList();
                }
                return view;
            }
        }

        protected override void InvokeListChanged(ListChangedEventArgs e)
        {
            // The cached view is dropped before the base raises the change, so handlers that read
            // Count or items see the new rows.
            view = null;
            base.InvokeListChanged(e);
        }

        public override void SetFilter(IGridDataSourceRowPredicate predicate)
        {
            this.predicate = predicate ?? EmptyGridDataSourceRowPredicate.Instance;
            view = null;
            base.SetFilter(this.predicate);
        }

        public override IEnumerable<IGridDataSourceRowView> GetRows() => View.OfType<IGridDataSourceRowView>().ToList();

        public override IEnumerator<IGridDataSourceRow> GetEnumerator() => View.GetEnumerator();

        public override int Count => View.Count;

        public override object this[int index]
        {
            get { return View[index]; }
            // Index is a view position. For rows A, B, C with only A and C shown, index 1 is C,
            // found at position 2 in rows.
            set { base[rows.IndexOf(View[index])] = value; }
        }

        public override int IndexOf(IGridDataSourceRow item) => View.IndexOf(item);

        public override void RemoveAt(int index) => base.RemoveAt(rows.IndexOf(View[index]));

        public override int Find(PropertyDescriptor property, object key)
        {
            var index = base.Find(property, key);
            // The base searches all rows, so a match hidden by the filter gives -1 from the view's
            // IndexOf.
            return index < 0 ? -1 : View.IndexOf(rows[index]);
        }
    }
}
