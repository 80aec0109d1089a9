/*
 * Presents a grid with Count rows while holding only the rows loaded so far, mapped by grid index
 * in indexMap; the row bytes live in the base store's file. Reading an index that is not mapped
 * calls LoadMisingRows, which raises RowsNeeded with a start index and a size. The indexer reads
 * the map right after raising the event, so a handler must add the rows through Add during the
 * event, or a KeyNotFoundException follows. Deletions shift later indexes down so the indexes stay
 * contiguous, and sorting is left to the data source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eden.Src.Utils.DataSource
{
    public class GridVirtualStore : GridStreamStore
    {
        /// <summary>
        /// position is the grid index the next new row is mapped to; capacity is the announced
        /// total row count and can exceed the number of loaded rows.
        /// </summary>
        private int position = 0;
        private int capacity = 0;
        private readonly IDictionary<int, IGridDataSourceRow> indexMap = new Dictionary<int, IGridDataSourceRow>();
        /// <summary>
        /// Arguments are the start grid index and the number of rows to load.
        /// </summary>
        public event Action<int, int> RowsNeeded;

        public GridVirtualStore(IDictionary<string, System.ComponentModel.ListSortDirection> initialSort) : base(initialSort)
        {
        }

        public override void BeginLoadData()
        {
            // nothing to do
        }

        public override void EndLoadData()
        {
            // nothing to do
        }

        /// <summary>
        /// A row HasRow already knows is only passed to the base; any other row is mapped at
        /// position, which then advances by one.
        /// </summary>
        public override void Add(IGridDataSourceRow item)
        {
            if (HasRow(item))
            {
                base.Add(item);
                return;
            }

            indexMap[position] = item;
            position++;
            base.Add(item);
        }

        /// <summary>
        /// New rows go at the end: position jumps to capacity, so with 50 rows the new one is index
        /// 50. The Capacity setter then makes Count 51 and raises a Reset.
        /// </summary>
        public override object AddNew()
        {
            position = capacity;
            var newRow = base.AddNew();
            indexMap[position] = (IGridDataSourceRow) newRow;
            position++;
            Capacity++;

            return newRow;
        }

        /// <summary>
        /// Translates the grid index to the row's index in the base list; indexMap itself is
        /// updated when the ItemDeleted notification reaches InvokeListChanged. An unloaded index
        /// throws here.
        /// </summary>
        public override void RemoveAt(int index)
        {
            var dataSourceRow = indexMap[index];
            var internalIndex = base.IndexOf(dataSourceRow);
            base.RemoveAt(internalIndex);
        }

        public override void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            throw new NotSupportedException();
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            // nie sortuj. Sortuje datasource z bazki
        }

        /// <summary>
        /// Searches only loaded rows and returns the grid index, or -1. For "id", a key that is not
        /// a long returns -1 at once, and each row's id is unboxed as a long for the comparison.
        /// </summary>
        public override int Find(PropertyDescriptor property, object key)
        {
            KeyValuePair<int, IGridDataSourceRow> dataSourceRow;
            
            if (property.Name == "id")
            {
                if (!(key is long))
                    return -1;

                dataSourceRow = indexMap.FirstOrDefault(x => (long)x.Value.GetValue(property.Name) == (long)key);
            }
            else
            {
                dataSourceRow = indexMap.FirstOrDefault(x => Equals(x.Value.GetValue(property.Name), key));
            }

            // When nothing matches, FirstOrDefault on the dictionary yields a pair with a null
            // Value.
            if (dataSourceRow.Value == null)
            {
                return -1;
            }

            return dataSourceRow.Key;
        }

        public override void RejectChanges()
        {
            var addnew = IsAddingNew;
            base.RejectChanges();
        }

        public override object this[int index]
        {
            get
            {
                if (!indexMap.TryGetValue(index, out var row))
                {
                    LoadMisingRows(index);
                    return indexMap[index];
                }

                return row;
            }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Count is the announced size, not the number of rows loaded.
        /// </summary>
        public override int Count { get { return Capacity;} }

        public int Capacity
        {
            get { return capacity; }
            // Every set raises a Reset, even when the value does not change.
            set
            {
                capacity = value;
                InvokeListChanged(ResetListChangedEventArgs);
            }
        }

        /// <summary>
        /// Resets both counters and the map along with the base rows, so Count becomes 0.
        /// </summary>
        public override void Clear()
        {
            position = 0;
            capacity = 0;
            indexMap.Clear();
            base.Clear();
        }

        /// <summary>
        /// ItemAdded and ItemChanged are swallowed; the grid learns of size changes only through
        /// the Reset that Capacity raises.
        /// </summary>
        protected override void InvokeListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                return;
            }

            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                return;
            }

            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // sprawdź czy trzeba przeassignować indexy, tak aby nie było wykrzaczności przy iteracji po indexach
                var indexToDelete = indexMap.First(x => x.Value == ((RowListChangedEventArgs)e).GridDataSourceRow).Key;
                indexMap.Remove(indexToDelete);

                indexMap
                    .Where(x => x.Key > indexToDelete)
                    .Select(x => x.Key)
                    .OrderBy(x => x)
                    .ToList().ForEach(FixIndex);

                position--;
                Capacity--;
                return;
            }

            base.InvokeListChanged(e);
        }

        /// <summary>
        /// Przenosi pozycje na -1
        /// </summary>
        private void FixIndex(int key)
        {
            indexMap[key - 1] = indexMap[key];
            indexMap.Remove(key);
        }

        /// <summary>
        /// Loads the gap around index, capped at the cursor threshold. Example: keys 0 to 99 are
        /// loaded, capacity is 1000 and index is 500. Lower is 99, no key is higher, so the upper
        /// bound is 1000 and the gap is 900. If the threshold were 200, size would be 200 and start
        /// min(800, 500) = 500. Near the end, start moves back so the batch still ends at the next
        /// loaded key.
        /// </summary>
        private void LoadMisingRows(int index)
        {

            // Wczytujemy więcej danych niż potrzeba. 

            // znajdź najbliższy element w mapie, maksymalny index
            var lastMaxLowerPosition = indexMap.Keys.Where(x => x < index).DefaultIfEmpty(-1).Max();

            // znajdź najbliższy elemnt w mapie, minimaln index
            var firstMinHigherPosition = indexMap.Keys.Where(x => x > index).OrderBy(x => x).FirstOrDefault();

            // 0 here means no higher key was found; a key of 0 can never be above a valid index.
            if (firstMinHigherPosition == 0)
            {
                firstMinHigherPosition = capacity;
            }

            var size = Math.Min(firstMinHigherPosition - lastMaxLowerPosition - 1, GridCursorStreamDataSource.CursorTreshold);
            var startIndex = Math.Min(firstMinHigherPosition - size, index);

            // Rows the handler adds through Add are mapped from startIndex on.
            position = startIndex;

            RowsNeeded?.Invoke(startIndex, size);
        }

        public override bool SupportsSorting { get { return false; } }
        public override bool SupportsAdvancedSorting { get { return false; } }

        public override IEnumerable<IGridDataSourceRowView> GetRows()
        {
            return new GridVirtualStoreEnumerable(this);
        }
    }
}
