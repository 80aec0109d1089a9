namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Eden.Src.Sql;

    /// <summary>
    /// A viewer's data source: the query runs as a server cursor (SCROLL, WITH HOLD) and rows are
    /// fetched only as the grid reaches them, CursorTreshold at a time, into a GridVirtualStore.
    /// The row count comes from the panel's script (ViewerPreload) or from counting the query.
    /// </summary>
    public class GridCursorStreamDataSource : GridDataSource
    {
        /// <summary>The most rows one fetch reads.</summary>
        public const int CursorTreshold = 200;

        private readonly GridVirtualStore store;
        private readonly string cursorName;
        private bool cursorOpen;
        private long viewerCount;

        public GridCursorStreamDataSource(string objectName, string command, string from, Func<IGridDataSourceColumn, string> tableColumn, GridVirtualStore gridStore)
            : base(command, from, tableColumn, gridStore)
        {
            store = gridStore;
            cursorName = "eden_cur_" + Regex.Replace(objectName ?? "viewer", "[^A-Za-z0-9_]", "_").ToLowerInvariant();
            store.RowsNeeded += FetchRows;
        }

        private Action<ViewerProloadEventArgs> viewerPreload;

        public override event Action<ViewerProloadEventArgs> ViewerPreload
        {
            add { viewerPreload += value; }
            remove { viewerPreload -= value; }
        }

        private void Execute(string sql)
        {
            using (var command = DbFactory.GetCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        private void CloseCursor()
        {
            if (cursorOpen)
            {
                try
                {
                    Execute("CLOSE " + cursorName);
                }
                catch (Exception)
                {
                    // The connection may have been opened anew, which drops the cursor too.
                }
                cursorOpen = false;
            }
        }

        /// <summary>Opens the cursor on the current query, reads the columns and sets the row count.</summary>
        public override void ReloadData(bool resetSchema)
        {
            CloseCursor();
            store.Clear();
            if (string.IsNullOrEmpty(CommandText))
            {
                return;
            }

            Execute("DECLARE " + cursorName + " SCROLL CURSOR WITH HOLD FOR " + CommandText);
            cursorOpen = true;

            var gridListSource = (GridListSource)GetBindingSourceObject();
            if (resetSchema || gridListSource.Columns.Count == 0)
            {
                using (var command = DbFactory.GetCommand("SELECT * FROM (" + CommandText + ") eden_schema LIMIT 0"))
                using (var reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    gridListSource.ReadSchema(reader);
                }
            }

            var args = new ViewerProloadEventArgs();
            viewerPreload?.Invoke(args);
            if (args.Handled)
            {
                viewerCount = args.Count;
            }
            else
            {
                using (var command = DbFactory.GetCommand("SELECT count(*) FROM (" + CommandText + ") eden_count"))
                {
                    viewerCount = Convert.ToInt64(command.ExecuteScalar());
                }
            }
            store.Capacity = (int)Math.Min(int.MaxValue, viewerCount);
        }

        /// <summary>Reads rows start .. start+size-1 (from 0) of the cursor into the store.</summary>
        private void FetchRows(int start, int size)
        {
            if (!cursorOpen || size <= 0)
            {
                return;
            }
            var gridListSource = (GridListSource)GetBindingSourceObject();
            Execute("MOVE ABSOLUTE " + start + " IN " + cursorName);
            using (var command = DbFactory.GetCommand("FETCH FORWARD " + size + " FROM " + cursorName))
            using (var reader = command.ExecuteReader())
            {
                var ordinals = gridListSource.Columns.Values.Select(c => new { Column = c, ReaderOrdinal = reader.GetOrdinal(c.ColumnName) }).ToList();
                var buffer = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(buffer);
                    var values = new object[gridListSource.Columns.Count];
                    foreach (var o in ordinals)
                    {
                        values[o.Column.Ordinal] = buffer[o.ReaderOrdinal];
                    }
                    store.Add(values);
                }
            }
        }

        public override void Dispose()
        {
            store.RowsNeeded -= FetchRows;
            CloseCursor();
            base.Dispose();
        }
    }
}
