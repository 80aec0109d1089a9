namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Base of the rows of a GridListSource: the columns come from the source, the values from
    /// the derived row (an array, or blocks in the store's file). A row describes its columns as
    /// its store lists them, for bindings that read a row's properties (Mono's edit field bindings).
    /// </summary>
    public abstract class GridDataSourceRow : CustomTypeDescriptor, IGridDataSourceRow, IGridDataSourceRowView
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

        public override PropertyDescriptorCollection GetProperties() => ((ITypedList)this.gridListSource.GetList()).GetItemProperties(null);

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => this.GetProperties();

        public Type GetColumnType(string columnName)
        {
            GridListDataSourceColumn column;
            return this.gridListSource.Columns.TryGetValue(columnName, out column) ? column.DataType : null;
        }
    }
}
