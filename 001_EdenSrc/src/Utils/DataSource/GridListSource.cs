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
            // The result is read whole and the reader closed before the list changes: the list's
            // events run the panel's routines, whose queries need the connection the reader holds.
            var fields = new List<KeyValuePair<string, Type>>();
            var rows = new List<object[]>();
            using (var reader = da.SelectCommand.ExecuteReader())
            {
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    fields.Add(new KeyValuePair<string, Type>(reader.GetName(i), reader.GetFieldType(i)));
                }
                while (reader.Read())
                {
                    var buffer = new object[reader.FieldCount];
                    reader.GetValues(buffer);
                    rows.Add(buffer);
                }
            }

            if (resetSchema || columns.Count == 0)
            {
                ReadSchema(fields);
            }

            var ordinals = columns.Values.Select(c => new { Column = c, ReaderOrdinal = fields.FindIndex(f => f.Key == c.ColumnName) }).ToList();
            store.BeginLoadData();
            try
            {
                foreach (var buffer in rows)
                {
                    var values = new object[columns.Count];
                    foreach (var o in ordinals)
                    {
                        // A column the query does not return (a refetch by the panel's own select) stays empty.
                        values[o.Column.Ordinal] = o.ReaderOrdinal < 0 ? DBNull.Value : buffer[o.ReaderOrdinal];
                    }
                    store.Add(values);
                }
            }
            finally
            {
                store.EndLoadData();
            }
        }

        /// <summary>Takes the columns (name, type, position) from a query's result.</summary>
        public void ReadSchema(IDataReader reader)
        {
            ReadSchema(Enumerable.Range(0, reader.FieldCount).Select(i => new KeyValuePair<string, Type>(reader.GetName(i), reader.GetFieldType(i))).ToList());
        }

        private void ReadSchema(List<KeyValuePair<string, Type>> fields)
        {
            var names = columns.Keys.ToList();
            store.Clear();
            columns.Clear();
            foreach (var field in fields)
            {
                if (columns.ContainsKey(field.Key))
                {
                    continue;
                }
                columns[field.Key] = new GridListDataSourceColumn(field.Key, field.Value, columns.Count);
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
