namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// What a grid binds to: the columns of the last query and the store that holds its rows. A
    /// fill reads the adapter's select; rows whose id is already held are refreshed in place.
    /// </summary>
    public class GridListSource : IListSource, IDisposable
    {
        private readonly IGridStore store;
        private readonly Dictionary<string, GridListDataSourceColumn> columns = new Dictionary<string, GridListDataSourceColumn>();

        public GridListSource(IGridStore store)
        {
            this.store = store;
            this.store.GridListSource = this;
        }

        /// <summary>Raised when a fill has read new columns.</summary>
        public event Action SchemaChanged;

        public IDictionary<string, GridListDataSourceColumn> Columns => columns;

        public bool ContainsListCollection => false;

        public IList GetList() => (IList)store;

        public bool HasChanges => store.HasChanges;

        public bool IsAddingNew => store.IsAddingNew;

        public int Count => store.Count;

        public void BeginEdit(IGridDataSourceRow row) => store.BeginEdit(row);

        public void Clear() => store.Clear();

        public void RejectChanges() => store.RejectChanges();

        public void Save(long id) => store.Save(id);

        public void SetFilter(IGridDataSourceRowPredicate predicate) => store.SetFilter(predicate);

        public IEnumerable<IGridDataSourceRowView> GetRows() => store.GetRows();

        /// <summary>
        /// Runs the adapter's select. The columns are read anew when resetSchema is set or none
        /// are known yet.
        /// </summary>
        public void Fill(IDbDataAdapter da, bool resetSchema)
        {
            using (var reader = da.SelectCommand.ExecuteReader())
            {
                if (resetSchema || columns.Count == 0)
                {
                    ReadSchema(reader);
                }

                var ordinals = columns.Values.Select(c => new { Column = c, ReaderOrdinal = reader.GetOrdinal(c.ColumnName) }).ToList();
                var buffer = new object[reader.FieldCount];
                store.BeginLoadData();
                try
                {
                    while (reader.Read())
                    {
                        reader.GetValues(buffer);
                        var values = new object[columns.Count];
                        foreach (var o in ordinals)
                        {
                            values[o.Column.Ordinal] = buffer[o.ReaderOrdinal];
                        }
                        store.Add(values);
                    }
                }
                finally
                {
                    store.EndLoadData();
                }
            }
        }

        /// <summary>Takes the columns (name, type, position) from a query's result.</summary>
        public void ReadSchema(IDataReader reader)
        {
            var names = columns.Keys.ToList();
            store.Clear();
            columns.Clear();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                var name = reader.GetName(i);
                if (columns.ContainsKey(name))
                {
                    continue;
                }
                columns[name] = new GridListDataSourceColumn(name, reader.GetFieldType(i), columns.Count);
            }

            store.ClearPropertyDescriptors(names.Where(x => !columns.ContainsKey(x)).ToList());
            foreach (var column in columns.Values)
            {
                store.AddPropertyDescriptor(new GridListDataSourceColumnPropertyDescriptor(column));
            }
            store.SchemaInitialized();
            SchemaChanged?.Invoke();
        }

        public void Dispose() => store.Dispose();
    }
}
