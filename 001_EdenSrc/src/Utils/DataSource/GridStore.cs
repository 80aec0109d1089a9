/*
 * Abstract list base for grid binding. It keeps column property descriptors for ITypedList, raises
 * ListChanged, and describes sorting. Descriptors are held both in an ordered collection and in a
 * dictionary by name, and AddPropertyDescriptor and ClearPropertyDescriptors keep the two in sync.
 * ListChanged is muted between BeginLoadData and EndLoadData, which then sends a single Reset.
 * SchemaInitialized turns the initial sort map into SortDescriptions, so it must run after the
 * descriptors exist. Storage, editing and sorting are left abstract, and most non-generic IList
 * members forward to the typed members or throw NotSupportedException.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public abstract class GridStore : IGridStore, IList<IGridDataSourceRow>, ITypedList, IBindingListView, System.Collections.IList, IDisposable
    {
        /// <summary>
        /// Column name to direction; the constructor sets IsSorted from it, and a null map makes
        /// Any throw.
        /// </summary>
        protected readonly IDictionary<string, ListSortDirection> initialSort;
        /// <summary>
        /// One shared Reset argument, index -1, reused for every reset notification.
        /// </summary>
        public static readonly ListChangedEventArgs ResetListChangedEventArgs = new ListChangedEventArgs(ListChangedType.Reset, -1);
        /// <summary>
        /// Null until SchemaInitialized runs.
        /// </summary>
        protected ListSortDescriptionCollection currentSort;
        
        /// <summary>
        /// HasChanges reports this flag; nothing in this class sets it.
        /// </summary>
        protected bool isEdit;
        protected bool isSorted;
        /// <summary>
        /// While true, InvokeListChanged drops events instead of queuing them.
        /// </summary>
        private bool loadingData;

        public event ListChangedEventHandler ListChanged;
        public GridListSource GridListSource { get; set; }
        public bool IsAddingNew { get; protected set; }

        /// <summary>
        /// The collection keeps column order for binding, and the dictionary gives lookup by name.
        /// </summary>
        private readonly PropertyDescriptorCollection propertyDescriptors = new PropertyDescriptorCollection(null);
        private readonly IDictionary<string, GridListDataSourceColumnPropertyDescriptor> propertyDescriptorsDict = new Dictionary<string, GridListDataSourceColumnPropertyDescriptor>();
        
        protected GridStore(IDictionary<string, ListSortDirection> initialSort)
        {
            this.initialSort = initialSort;
            // True here exactly when initialSort has at least one entry.
            isSorted = initialSort.Any();
        }

        protected virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            if (this.loadingData == false)
            {
                // Copying the handler to a local keeps the null check and the call on the same
                // delegate.
                var handler = this.ListChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        public bool HasChanges
        {
            get { return this.isEdit; }
        }

        public void SchemaInitialized()
        {
            // Find matches case-sensitively and returns null for an unknown name. Called before
            // the descriptors are added, it would give sort descriptions with a null property.
            var newSort = this.initialSort.Select(x =>
                new ListSortDescription(((ITypedList)this).GetItemProperties(null).Find(x.Key, false), x.Value)
                );

            // ToArray runs the lazy Select now, so the sort reflects the descriptors present at
            // this call.
            this.currentSort = new ListSortDescriptionCollection(newSort.ToArray());
        }

        public void AddPropertyDescriptor(GridListDataSourceColumnPropertyDescriptor propertyDescriptor)
        {
            GridListDataSourceColumnPropertyDescriptor found;
            // On a repeated name the existing descriptor object is kept and only its column is
            // replaced, so holders of that descriptor see the new column. The event carries the
            // passed-in descriptor, not the stored one.
            if (this.propertyDescriptorsDict.TryGetValue(propertyDescriptor.Name, out found)) {
                found.GridListDataSourceColumn = propertyDescriptor.GridListDataSourceColumn;
                this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged, propertyDescriptor));
            } else {
                this.propertyDescriptors.Add(propertyDescriptor);
                this.propertyDescriptorsDict[propertyDescriptor.Name] = propertyDescriptor;
                this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorAdded, propertyDescriptor));
            }
        }

        public void ClearPropertyDescriptors(IList<string> names)
        {
            // Matches are collected first and removed afterwards, so the collection is not changed
            // while being enumerated. Names with no descriptor are ignored.
            List<PropertyDescriptor> toRemove = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor propertyDescriptor in this.propertyDescriptors) {
                if (names.Contains(propertyDescriptor.Name)) {
                    toRemove.Add(propertyDescriptor);
                }
            }

            toRemove.ForEach(x => this.propertyDescriptors.Remove(x));
            toRemove.ForEach(x => this.propertyDescriptorsDict.Remove(x.Name));
            // Deletion is announced after removal, so handlers no longer find the descriptor
            // in the collection.
            toRemove.ForEach(x => this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorDeleted, x)));
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // listAccessors is ignored; every caller gets the same live collection.
            return this.propertyDescriptors;
        }

        public abstract IEnumerator<IGridDataSourceRow> GetEnumerator();

        public abstract void BeginEdit(IGridDataSourceRow row);
        public abstract bool IsFixedSize { get; }
        public abstract object SyncRoot { get; }
        public abstract bool IsSynchronized { get; }
        public abstract object AddNew();
        public abstract void ApplySort(PropertyDescriptor property, ListSortDirection direction);
        public abstract int Find(PropertyDescriptor property, object key);
        public abstract void ApplySort(ListSortDescriptionCollection sorts);
        public abstract void Add(IGridDataSourceRow item);
        public abstract void Clear();
        public abstract void Save(long id);
        public abstract bool Contains(IGridDataSourceRow item);
        public abstract void CopyTo(IGridDataSourceRow[] array, int arrayIndex);
        public abstract bool Remove(IGridDataSourceRow item);
        public abstract int Count { get; }
        public abstract bool IsReadOnly { get; }
        public abstract int IndexOf(IGridDataSourceRow item);
        public abstract void Insert(int index, IGridDataSourceRow item);
        public abstract void RemoveAt(int index);
        public abstract object this[int index] { get; set; }
        public abstract void Add(object[] item);
        public abstract void RejectChanges();
        public abstract IEnumerable<IGridDataSourceRowView> GetRows();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        void System.Collections.IList.Clear()
        {
            this.Clear();
        }

        /// <summary>
        /// IndexOf by object finds a row as the generic IndexOf does (-1 for anything else; BindingSource.AddNew
        /// asks it for the new row); the other non-generic members by object throw.
        /// </summary>
        public int IndexOf(object value)
        {
            // The pattern test keeps any non-row value, including null, from reaching the typed
            // IndexOf.
            return value is IGridDataSourceRow row ? this.IndexOf(row) : -1;
        }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        void System.Collections.IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        bool System.Collections.IList.IsReadOnly { get { return this.IsReadOnly; } }
        

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        int System.Collections.ICollection.Count { get { return this.Count; } }
        
        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            throw new NotSupportedException();
        }

        public void AddIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        public virtual bool AllowNew
        {
            get { return true; }
        }
        
        public virtual bool AllowEdit
        {
            get { return true; }
        }
        
        public virtual bool AllowRemove
        {
            get { return true; }
        }

        public  bool SupportsChangeNotification
        {
            get { return true; }
        }
        
        public bool SupportsSearching {
            get { return true; }
        }

        public virtual bool SupportsSorting {
            get { return true; }
        }

        
        public bool IsSorted {
            get { return this.isSorted; }
        }
        
        public PropertyDescriptor SortProperty
        {
            // The collection's string indexer returns null when no descriptor is named
            // "my_own_sort".
            get { return this.propertyDescriptors["my_own_sort"]; }
        }

        public ListSortDirection SortDirection
        {
            // Always Ascending, whatever currentSort holds.
            get { return ListSortDirection.Ascending; }
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        public void RemoveSort()
        {
            throw new NotSupportedException();
        }

        public void RemoveFilter()
        {
            throw new NotSupportedException();
        }

        public string Filter
        {
            get
            {
                return null;
            }
            set
            {
                // No filtering is offered; Mono's BindingSource still sets an empty filter on every list.
                if (!string.IsNullOrEmpty(value)) throw new NotImplementedException();
            }
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            // Null before SchemaInitialized has run.
            get { return this.currentSort; }
        }

        public virtual bool SupportsAdvancedSorting
        {
            get { return true; }
        }

        public bool SupportsFiltering
        {
            // Filtering goes through SetFilter, not through the binding interface.
            get { return false; }
        }

        public virtual void SetFilter(IGridDataSourceRowPredicate predicate)
        {
            // The base ignores the predicate and only raises Reset, so bound controls read the
            // list again.
            this.InvokeListChanged(ResetListChangedEventArgs);
        }

        public int Add(object value)
        {
            // Rows come in through AddNew or the typed Add overloads; this object overload always
            // throws.
            throw new NotSupportedException();
        }

        public bool Contains(object value)
        {
            throw new NotSupportedException();
        }

        void System.Collections.Generic.ICollection<IGridDataSourceRow>.Clear()
        {
            this.Clear();
        }

        int System.Collections.Generic.ICollection<IGridDataSourceRow>.Count { get { return this.Count; } }

        bool System.Collections.Generic.ICollection<IGridDataSourceRow>.IsReadOnly { get { return this.IsReadOnly; } }
        
        void System.Collections.Generic.IList<IGridDataSourceRow>.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        IGridDataSourceRow System.Collections.Generic.IList<IGridDataSourceRow>.this[int index]
        {
            // Casts the object indexer's result, so a value that is not a row throws
            // InvalidCastException.
            get { return (IGridDataSourceRow)this[index]; }
            set { this[index] = value; }
        }

        public virtual void BeginLoadData()
        {
            // A plain flag with no nesting count, so an inner EndLoadData turns events back on
            // early.
            this.loadingData = true;
        }

        public virtual void EndLoadData()
        {
            this.loadingData = false;
            // Events muted during the load are replaced by this one Reset, so listeners refresh
            // once.
            this.InvokeListChanged(ResetListChangedEventArgs);
        }

        public virtual void Dispose()
        {
        }
    }
}
