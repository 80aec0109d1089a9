namespace Eden.Src.Utils.DataSource
{
    using System;

    /// <summary>
    /// Base of the rows of a GridListSource: the columns come from the source, the values from
    /// the derived row (an array, or blocks in the store's file).
    /// </summary>
    public abstract class GridDataSourceRow : IGridDataSourceRow, IGridDataSourceRowView
    {
        protected readonly GridListSource gridListSource;

        protected GridDataSourceRow(GridListSource gridListSource)
        {
            this.gridListSource = gridListSource;
        }

        public abstract object GetValue(string columnName);
        public abstract void SetValue(string columnName, object value);
        public abstract object this[int index] { get; }
        public abstract object[] ItemArray { get; }
        public abstract void BeginEdit();
        public abstract void EndEdit();
        public abstract void RejectChanges();
        public abstract void LoadFrom(IGridDataSourceRow source);

        public Type GetColumnType(string columnName)
        {
            GridListDataSourceColumn column;
            return this.gridListSource.Columns.TryGetValue(columnName, out column) ? column.DataType : null;
        }
    }
}
