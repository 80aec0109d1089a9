/*
 * Binds a grid to database rows through a GridListSource built over the given IGridStore, and
 * keeps one IDbDataAdapter for loading and writing. Reads, edits, filters and row deletes go to
 * the list source. Each SchemaChanged event from the list source rebuilds the adapter's INSERT,
 * UPDATE and DELETE commands from the current columns, and those commands are set nowhere else.
 * Save therefore needs at least one schema change first. It picks the insert or update command,
 * fills its parameters from the row by name, runs it, and then tells the list source the row's id.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Sql;

    public abstract class GridDataSource : IGridDataSource, IDisposable
    {
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor hands it to
        /// DbFactory.GetDataAdapter. CommandText and SetCommandText read and change this same
        /// object.
        /// </summary>
        private readonly IDbCommand command = DbFactory.GetCommand();
        /// <summary>
        /// Table name pasted directly into every generated INSERT, UPDATE and DELETE text.
        /// </summary>
        private readonly string from;
        /// <summary>
        /// Gives the table column written for a grid column; a null result keeps that column out of
        /// the generated statements.
        /// </summary>
        private readonly Func<IGridDataSourceColumn, string> tableColumn;
        private readonly IDbDataAdapter dataAdapter;
        private readonly GridListSource gridListSource;

        protected GridDataSource(string command, string from, Func<IGridDataSourceColumn, string> tableColumn, IGridStore gridStore)
        {
            this.gridListSource = new GridListSource(gridStore);
            // Dispose undoes this subscription before it disposes the list source.
            this.gridListSource.SchemaChanged += this.GridListSourceSchemaChanged;
            this.from = from;
            this.tableColumn = tableColumn;
            this.dataAdapter = DbFactory.GetDataAdapter(this.command);
        }

        public object GetFieldValue(object item, string fieldName)
        {
            return ((IGridDataSourceRow)item).GetValue(fieldName);
        }

        public IGridDataSourceRow BindingSourceObjectToRow(object bindingSourceObject)
        {
            return (IGridDataSourceRow)bindingSourceObject;
        }

        public bool HasChanges
        {
            get
            {
                return this.gridListSource.HasChanges;
            }
        }

        public void BeginEdit(IGridDataSourceRow gridDataSourceRow)
        {
            this.gridListSource.BeginEdit(gridDataSourceRow);
        }

        public void Clear()
        {
            this.gridListSource.Clear();
        }

        public int ColumnCount
        {
            get
            {
                return this.gridListSource.Columns.Count;
            }
        }

        public void AcceptChanges()
        {
        }

        public object GetValue(int index, string columnName)
        {
            // index counts positions in the list from GetList, the same list that Rows enumerates
            // and DeleteRow removes from.
            return ((IGridDataSourceRow)this.gridListSource.GetList()[index]).GetValue(columnName);
        }

        public void DeleteRow(int index)
        {
            this.gridListSource.GetList().RemoveAt(index);
        }

        public int RowCount
        {
            get
            {
                return this.gridListSource.Count;
            }
        }

        public void RejectChanges()
        {
            this.gridListSource.RejectChanges();
        }

        public bool HasColumn(string name)
        {
            return this.gridListSource.Columns.ContainsKey(name);
        }

        public IEnumerable<IGridDataSourceRow> Rows
        {
            get
            {
                // The cast goes through object, so it compiles whatever GetList's static type is.
                // It succeeds only if the returned list implements IEnumerable<IGridDataSourceRow>
                // at run time, and throws InvalidCastException otherwise.
                return (IEnumerable<IGridDataSourceRow>)(object)this.gridListSource.GetList();
            }
        }

        public IEnumerable<IGridDataSourceColumn> Columns
        {
            get
            {
                return this.gridListSource.Columns.Values;
            }
        }

        /// <summary>
        /// Insert and update commands cover only columns for which tableColumn names a table column
        /// (written under that name), so every other column is never written back.
        /// </summary>
        private void GenerateCommands()
        {
            // ToList takes one snapshot, so the insert and update builders see the same columns in
            // the same order.
            var writableColumns = this.Columns.Where(x => this.tableColumn(x) != null).ToList();
            this.dataAdapter.InsertCommand = this.BuildInsertCommand(this.from, writableColumns);
            this.dataAdapter.UpdateCommand = this.BuildUpdateCommand(this.from, writableColumns);
            this.dataAdapter.DeleteCommand = this.BuildDeleteCommand(this.from);
        }

        private void GridListSourceSchemaChanged()
        {
            this.GenerateCommands();
        }

        private IDbCommand BuildInsertCommand(string tableName, IList<IGridDataSourceColumn> writableColumns)
        {
            IDbCommand command = DbFactory.GetCommand();
            var columnNames = writableColumns.Select(x => x.ColumnName).ToList();
            // Example: grid columns a and b map to A and B, with from "t". The text is "INSERT
            // INTO t (A, B) VALUES (:a, :b)". Parameters carry grid column names, so Save can fill
            // each one by reading the row under that name.
            command.CommandText = "INSERT INTO " + tableName +
                                  " (" + string.Join(", ", writableColumns.Select(this.tableColumn)) + ")" +
                                  " VALUES (:" + string.Join(", :", columnNames) + ")";

            foreach (var c in writableColumns)
            {
                command.Parameters.Add(DbFactory.GetDataParameter(c.ColumnName, c.ColumnName, c.DataType));
            }

            return command;
        }

        private IDbCommand BuildUpdateCommand(string tableName, IList<IGridDataSourceColumn> writableColumns)
        {
            IDbCommand command = DbFactory.GetCommand();
            // Example: columns id and name map to ID and NAME. The text becomes "UPDATE t SET
            // NAME=:name WHERE id = :id". The id column stays out of SET, but the loop below still
            // adds its parameter, which supplies :id for the WHERE clause.
            var columnNames = writableColumns.Where(x => x.ColumnName != "id").Select(x => this.tableColumn(x) + "=:" + x.ColumnName).ToList();
            command.CommandText = "UPDATE " + tableName + " SET " + string.Join(", ", columnNames)
                                  + " WHERE id = :id";

            foreach (var c in writableColumns)
            {
                command.Parameters.Add(DbFactory.GetDataParameter(c.ColumnName, c.ColumnName, c.DataType)); 
            }
           
            return command;
        }

        private IDbCommand BuildDeleteCommand(string tableName)
        {
            // The delete needs only the key, so it has one parameter, typed long, whatever the
            // grid's columns are.
            IDbCommand command = DbFactory.GetCommand("DELETE FROM " + tableName + " WHERE id = :id");
            command.Parameters.Add(DbFactory.GetDataParameter("id", "id", typeof(long)));
            return command;
        }

        public object GetBindingSourceObject()
        {
            return this.gridListSource;
        }

        public IEnumerable<IGridDataSourceRowView> GetCurrentViewRows()
        {
            return this.gridListSource.GetRows();
        }

        public void SetFilter(IGridDataSourceRowPredicate predicate)
        {
            this.gridListSource.SetFilter(predicate);
        }

        public virtual void Dispose()
        {
            this.gridListSource.SchemaChanged -= this.GridListSourceSchemaChanged;
            this.gridListSource.Dispose();
            // Each generated command stays null until the first schema change, so each one is
            // checked before it is disposed.
            if (this.dataAdapter.InsertCommand != null)
            {
                this.dataAdapter.InsertCommand.Dispose();
            }

            if (this.dataAdapter.UpdateCommand != null)
            {
                this.dataAdapter.UpdateCommand.Dispose();
            }

            if (this.dataAdapter.DeleteCommand != null)
            {
                this.dataAdapter.DeleteCommand.Dispose();
            }

            ((IDisposable)this.dataAdapter).Dispose();
            // The adapter built from the select command is disposed before the command itself.
            this.command.Dispose();
        }

        public void Fill(IDbDataAdapter da)
        {
            // Keeps the current schema, the same as Fill(da, false).
            this.gridListSource.Fill(da, false);
        }

        public void Fill(IDbDataAdapter da, bool resetSchema)
        {
            this.gridListSource.Fill(da, resetSchema);
        }

        public void Update(IDbDataAdapter dataAdapter)
        {
        }
        
        public IGridDataSourceColumn GetColumn(string columName) {
            // Unlike HasColumn, this does not check that the name exists first.
            return this.gridListSource.Columns[columName];
        }

        public IGridDataSourceColumn GetColumn(int index) {
            // First throws InvalidOperationException when no column has this ordinal.
            return this.gridListSource.Columns.Values.First(x => x.Ordinal == index);
        }

        public virtual void ReloadData(bool resetSchema)
        {
            // Reloads through this instance's own adapter, whose select text is whatever
            // SetCommandText last set.
            this.Fill(this.dataAdapter, resetSchema);
        }

        public void Save(long id, IGridDataSourceRow gridDataSourceRow)
        {
            // A row being added goes through the insert command and any other row through the
            // update command. Both are null until GenerateCommands has run.
            IDbCommand command = this.gridListSource.IsAddingNew ? this.dataAdapter.InsertCommand : this.dataAdapter.UpdateCommand;
            foreach (IDbDataParameter p in command.Parameters)
            {
                // Parameter names equal grid column names, so each value comes from the row's
                // column of the same name. A null becomes DBNull.Value, which ADO.NET parameters
                // use for SQL NULL.
                p.Value = gridDataSourceRow.GetValue(p.ParameterName) ?? DBNull.Value;
            }

            command.ExecuteNonQuery();
            // Runs only after ExecuteNonQuery returns, so a failed statement leaves the list
            // source unchanged.
            this.gridListSource.Save(id);
        }

        public string CommandText
        {
            get { return this.command.CommandText; }
        }

        public virtual void SetCommandText(string commandText) {
            this.command.CommandText = commandText;
        }

        public long ViewerCount {
            get { return RowCount; }
        }

        public virtual event Action<ViewerProloadEventArgs> ViewerPreload
        {
            // Handlers are accepted and dropped, so subscribers to this base event are never
            // called unless a subclass overrides it.
            add { }
            remove { }
        }
    }

    /// <summary>
    /// Column description that cannot change after construction. Ordinal is the index into a row's
    /// value array, as GridListDataSourceRow uses it, and Expression is always null.
    /// </summary>
    public class GridListDataSourceColumn : IGridDataSourceColumn
    {
        public GridListDataSourceColumn(string columnName, Type dataType, int index)
        {
            this.ColumnName = columnName;
            this.DataType = dataType;
            this.Ordinal = index;
        }

        public string ColumnName { get; private set; }

        public Type DataType { get; private set; }

        public string Expression
        {
            get { return null; }
        }

        public int Ordinal { get; private set; }
    }
}
