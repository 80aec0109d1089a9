/*
 * Lets callers walk a GridVirtualStore from index 0 to Count - 1 through its indexer, so iteration
 * loads missing rows batch by batch through RowsNeeded. Count is read again on each MoveNext, so
 * rows added or deleted during iteration change where it stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.Utils.DataSource
{
    public class GridVirtualStoreEnumerable : IEnumerable<IGridDataSourceRowView>
    {
        private readonly GridVirtualStore gridVirtualStore;

        public GridVirtualStoreEnumerable(GridVirtualStore gridVirtualStore)
        {
            this.gridVirtualStore = gridVirtualStore;
        }

        public IEnumerator<IGridDataSourceRowView> GetEnumerator()
        {
            return new GridVirtualStoreEnumerator(gridVirtualStore);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GridVirtualStoreEnumerator : IEnumerator<IGridDataSourceRowView>
    {
        private readonly GridVirtualStore gridVirtualStore;
        private int index = -1;

        public GridVirtualStoreEnumerator(GridVirtualStore gridVirtualStore)
        {
            this.gridVirtualStore = gridVirtualStore;
        }

        public bool MoveNext()
        {
            if (index + 1 < gridVirtualStore.Count)
            {
                index++;
                return true;
            }

            return false;
        }

        public void Reset()
        {
            index = -1;
        }

        public IGridDataSourceRowView Current
        {
            get
            {
                // Before the first MoveNext, or after Reset, Current is null rather than an
                // exception.
                return index > -1 ? (IGridDataSourceRowView) gridVirtualStore[index] : null;
            }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public void Dispose()
        {
        }
    }
}
