/*
 * Exposes one grid column as a PropertyDescriptor, so data binding reads and writes a row's value
 * by column name through IGridDataSourceRow. The column reference can be set, which lets GridStore
 * swap in a new column for an existing descriptor.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.ComponentModel;

    public class GridListDataSourceColumnPropertyDescriptor : PropertyDescriptor
    {
        public GridListDataSourceColumnPropertyDescriptor(GridListDataSourceColumn gridListDataSourceColumn)
            : base(gridListDataSourceColumn.ColumnName, null)
        {
            this.GridListDataSourceColumn = gridListDataSourceColumn;
        }

        public GridListDataSourceColumn GridListDataSourceColumn { get; set; }

        public override bool CanResetValue(object component)
        {
            // DBNull.Value is not null, so a DBNull cell still counts as resettable; reset writes
            // null through SetValue.
            return ((IGridDataSourceRow)component).GetValue(this.GridListDataSourceColumn.ColumnName) != null;
        }

        public override object GetValue(object component)
        {
            return ((IGridDataSourceRow)component).GetValue(this.GridListDataSourceColumn.ColumnName);
        }

        public override void ResetValue(object component)
        {
            ((IGridDataSourceRow)component).SetValue(this.GridListDataSourceColumn.ColumnName, null);
        }

        public override void SetValue(object component, object value)
        {
            ((IGridDataSourceRow)component).SetValue(this.GridListDataSourceColumn.ColumnName, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return typeof(IGridDataSourceRow); }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            // Reported from the current column, so replacing GridListDataSourceColumn also changes
            // the type.
            get { return this.GridListDataSourceColumn.DataType; }
        }
    }
}
