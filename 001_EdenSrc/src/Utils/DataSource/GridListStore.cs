/*
 * Holds grid rows in a list plus an index by the "id" column when the source has one. An Add whose
 * id is already held loads the values into the existing row object and reports ItemChanged instead
 * of appending. One edit at a time is tracked by editRow, IsAddingNew and isEdit. BeginEdit or
 * AddNew starts it, Save or RejectChanges ends it, and Clear or removing the edited row also
 * resets all three. Every change goes through InvokeListChanged, which derived stores override to
 * refresh their views.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Rows kept in memory, each an array of values. A row whose id is already held replaces that
    /// row's values instead of being added, so a refill of some ids refreshes them in place. The
    /// list can be sorted by its columns; a new row stays at the end until it is saved or rejected.
    /// </summary>
    public class GridListStore : GridStore
    {
        /// <summary>
        /// List order is display order; derived stores read this list directly.
        /// </summary>
        protected readonly List<IGridDataSourceRow> rows = new List<IGridDataSourceRow>();
        /// <summary>
        /// Holds only rows with a non-null id; rows without one are found by reference in rows.
        /// </summary>
        private readonly Dictionary<object, IGridDataSourceRow> rowsById = new Dictionary<object, IGridDataSourceRow>();
        private IGridDataSourceRow editRow;
        private readonly object syncRoot = new object();

        public GridListStore(IDictionary<string, ListSortDirection> initialSort) : base(initialSort)
        {
        }

        /// <summary>
        /// With no source or no "id" column nothing is indexed, and every Add appends.
        /// </summary>
        private bool HasIdColumn => GridListSource != null && GridListSource.Columns.ContainsKey("id");

        private object IdOf(IGridDataSourceRow row)
        {
            if (!HasIdColumn) return null;
            var id = row.GetValue("id");
            // A DBNull id counts as none, so a row not yet saved stays out of the index.
            return id == null || id == DBNull.Value ? null : id;
        }

        /// <summary>True when the row, or a row with its id, is held.</summary>
        protected bool HasRow(IGridDataSourceRow row)
        {
            var id = IdOf(row);
            return id != null ? rowsById.ContainsKey(id) : rows.Contains(row);
        }

        protected virtual IGridDataSourceRow CreateEmptyRow()
        {
            return new GridListDataSourceRow(GridListSource);
        }

        public override void Add(object[] item)
        {
            Add(new GridListDataSourceRow(GridListSource, item));
        }

        public override void Add(IGridDataSourceRow item)
        {
            var id = IdOf(item);
            IGridDataSourceRow existing;
            // Refilling a row with id 5 that is held at index 3 replaces the values of that
            // object, keeps it at index 3 and reports ItemChanged at 3.
            if (id != null && rowsById.TryGetValue(id, out existing))
            {
                // Re-adding the same instance skips LoadFrom but still raises the change.
                if (!ReferenceEquals(existing, item))
                {
                    existing.LoadFrom(item);
                }
                InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemChanged, rows.IndexOf(existing), existing));
                return;
            }

            if (id != null)
            {
                rowsById[id] = item;
            }
            rows.Add(item);
            InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemAdded, rows.Count - 1, item));
        }

        public override object AddNew()
        {
            // The new row has no id yet, so it is not indexed. It becomes the edit row without a
            // call to its BeginEdit.
            var row = CreateEmptyRow();
            rows.Add(row);
            IsAddingNew = true;
            isEdit = true;
            editRow = row;
            InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemAdded, rows.Count - 1, row));
            return row;
        }

        public override void BeginEdit(IGridDataSourceRow row)
        {
            // While any edit or add is open, a further BeginEdit is ignored, so the first row's
            // saved state is kept.
            if (isEdit)
            {
                return;
            }
            row.BeginEdit();
            editRow = row;
            isEdit = true;
        }

        /// <summary>The edited or new row is kept; a new row takes the id it was saved under.</summary>
        public override void Save(long id)
        {
            if (editRow != null)
            {
                if (IsAddingNew)
                {
                    // A new row gets its id and enters the index only here. If another row already
                    // held that id, the index now points to the new row.
                    if (HasIdColumn)
                    {
                        editRow.SetValue("id", id);
                        rowsById[IdOf(editRow)] = editRow;
                    }
                }
                else
                {
                    // An existing row commits its edit. A new row needs no EndEdit because AddNew
                    // never began one.
                    editRow.EndEdit();
                }
                InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemChanged, rows.IndexOf(editRow), editRow));
            }
            // The editing flags are cleared even when there is no edit row.
            editRow = null;
            IsAddingNew = false;
            isEdit = false;
        }

        /// <summary>A new row is dropped; an edited row gets its values from before the edit back.</summary>
        public override void RejectChanges()
        {
            if (editRow != null)
            {
                if (IsAddingNew)
                {
                    // A new row was never indexed, so only the list entry is removed.
                    var index = rows.IndexOf(editRow);
                    if (index >= 0)
                    {
                        rows.RemoveAt(index);
                        InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemDeleted, index, editRow));
                    }
                }
                else
                {
                    editRow.RejectChanges();
                    InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemChanged, rows.IndexOf(editRow), editRow));
                }
            }
            editRow = null;
            IsAddingNew = false;
            isEdit = false;
        }

        public override IEnumerator<IGridDataSourceRow> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        public override IEnumerable<IGridDataSourceRowView> GetRows()
        {
            return rows.OfType<IGridDataSourceRowView>().ToList();
        }

        public override void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySort(new ListSortDescriptionCollection(new[] { new ListSortDescription(property, direction) }));
        }

        /// <summary>Sorts by each description in turn; empty values go last.</summary>
        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            var comparers = new List<Comparison<IGridDataSourceRow>>();
            foreach (ListSortDescription sort in sorts)
            {
                if (sort?.PropertyDescriptor == null) continue;
                // A comparer is built for the column's property type by reflection, with the
                // column name as its argument.
                var comparer = (IComparer<IGridDataSourceRow>)Activator.CreateInstance(
                    typeof(GridListDataSourceRowComparer<>).MakeGenericType(sort.PropertyDescriptor.PropertyType), sort.PropertyDescriptor.Name);
                var descending = sort.SortDirection == ListSortDirection.Descending;
                comparers.Add((a, b) =>
                {
                    var result = comparer.Compare(a, b);
                    return descending ? -result : result;
                });
            }

            if (comparers.Count > 0)
            {
                // The row being added is kept out of the sort and appended after it, so it stays
                // last while it is being entered.
                IGridDataSourceRow adding = IsAddingNew ? editRow : null;
                var sorted = rows.Where(x => !ReferenceEquals(x, adding)).ToList();
                sorted.Sort((a, b) =>
                {
                    foreach (var comparison in comparers)
                    {
                        var result = comparison(a, b);
                        // Later descriptions only break ties of earlier ones: sorting by name then
                        // date orders same-name rows by date.
                        if (result != 0) return result;
                    }
                    return 0;
                });
                if (adding != null) sorted.Add(adding);
                rows.Clear();
                rows.AddRange(sorted);
                isSorted = true;
            }
            // The sort is recorded and a reset raised even when no description had a property, so
            // the grid still redraws.
            currentSort = sorts;
            InvokeListChanged(ResetListChangedEventArgs);
        }

        public override int Find(PropertyDescriptor property, object key)
        {
            if (property == null) return -1;
            // Looking up by id uses the index; other columns are searched in order with Equals.
            // Equals needs matching types, so an int key 5 does not match a long value 5.
            if (property.Name == "id" && key != null && rowsById.TryGetValue(key, out var byId))
            {
                return rows.IndexOf(byId);
            }
            return rows.FindIndex(x => Equals(x.GetValue(property.Name), key));
        }

        public override void Clear()
        {
            rows.Clear();
            rowsById.Clear();
            editRow = null;
            IsAddingNew = false;
            isEdit = false;
            InvokeListChanged(ResetListChangedEventArgs);
        }

        /// <summary>
        /// Contains compares by reference only, unlike HasRow, which also matches by id.
        /// </summary>
        public override bool Contains(IGridDataSourceRow item) => rows.Contains(item);

        public override void CopyTo(IGridDataSourceRow[] array, int arrayIndex) => rows.CopyTo(array, arrayIndex);

        public override bool Remove(IGridDataSourceRow item)
        {
            var index = rows.IndexOf(item);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        public override int Count => rows.Count;

        public override bool IsReadOnly => false;

        public override bool IsFixedSize => false;

        public override object SyncRoot => syncRoot;

        public override bool IsSynchronized => false;

        public override int IndexOf(IGridDataSourceRow item) => rows.IndexOf(item);

        public override void Insert(int index, IGridDataSourceRow item)
        {
            rows.Insert(index, item);
            var id = IdOf(item);
            // Unlike Add, Insert does not look for a held id first; the index entry is simply
            // overwritten with this row.
            if (id != null) rowsById[id] = item;
            InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemAdded, index, item));
        }

        public override void RemoveAt(int index)
        {
            var row = rows[index];
            rows.RemoveAt(index);
            var id = IdOf(row);
            // The index entry is removed only if it points to this very row, so removing an older
            // row that shares the id keeps the newer row findable.
            if (id != null && rowsById.TryGetValue(id, out var held) && ReferenceEquals(held, row))
            {
                rowsById.Remove(id);
            }
            // Removing the edited row ends the edit, so a later Save or RejectChanges does not act
            // on a row that is no longer in the list.
            if (ReferenceEquals(row, editRow))
            {
                editRow = null;
                IsAddingNew = false;
                isEdit = false;
            }
            InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemDeleted, index, row));
        }

        public override object this[int index]
        {
            get { return rows[index]; }
            set
            {
                var row = (IGridDataSourceRow)value;
                rows[index] = row;
                var id = IdOf(row);
                // The replaced row's id entry is left in the index; the new row's id, if any, now
                // points to it.
                if (id != null) rowsById[id] = row;
                InvokeListChanged(new RowListChangedEventArgs(ListChangedType.ItemChanged, index, row));
            }
        }
    }
}
