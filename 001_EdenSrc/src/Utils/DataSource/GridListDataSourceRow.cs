/*
 * Grid row that keeps its cells in an object array indexed by the owning list source's column
 * ordinals. BeginEdit takes a copy of the values, EndEdit drops it, and RejectChanges writes it
 * back.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using Eden.Src.Gui.Dialogs;

    public class GridListDataSourceRow : GridDataSourceRow
    {
        /// <summary>
        /// Length is fixed when the row is built: the column count at that time, or the caller's
        /// array.
        /// </summary>
        private readonly object[] values;
        private object[] oldValues;

        public GridListDataSourceRow(GridListSource gridListSource, object[] values) : base(gridListSource)
        {
            this.values = values;
        }

        public GridListDataSourceRow(GridListSource gridListSource)
            : base(gridListSource)
        {
            // Sized to the column count at construction; columns added later get no slot here.
            this.values = new object[gridListSource.Columns.Count];
        }

        public override void LoadFrom(IGridDataSourceRow source)
        {
            // Copies this row's length. Array.Copy throws ArgumentException if the source's
            // ItemArray is shorter.
            Array.Copy(source.ItemArray, this.ItemArray, this.ItemArray.Length);
        }

        public override object GetValue(string columnName)
        {
            GridListDataSourceColumn column;
            if (this.gridListSource.Columns.TryGetValue(columnName, out column)) {
                return this.values[column.Ordinal];
            }

            // A missing column returns DBNull.Value instead of throwing; only users flagged by
            // IsTelbetix see the message.
            if (UserDataProvider.IsTelbetix) {
                Messages.ShowError("W panelu nie ma kolumny " + columnName, "Komunikat", true);
            }

            return DBNull.Value;
        }

        public override void SetValue(string columnName, object value)
        {
            // Unlike GetValue, there is no missing-column fallback here.
            GridListDataSourceColumn column = this.gridListSource.Columns[columnName];
            // The converter for the column's DataType shapes the value before it is stored.
            IGridListDataSourceRowValueConverter converter = GridListDataSourceRowValueConverterHelper.Get(column.DataType);
            this.values[column.Ordinal] = converter.Convert(value);
        }

        public override object this[int index]
        {
            get { return this.values[index]; }
        }

        public override object[] ItemArray
        {
            get { return this.values; }
        }

        public override void BeginEdit()
        {
            // A real copy rather than a shared reference, so later SetValue calls leave the saved
            // values intact.
            this.oldValues = new object[this.gridListSource.Columns.Count];
            Array.Copy(this.values, this.oldValues, this.values.Length);
        }

        public override void EndEdit()
        {
            this.oldValues = null;
        }

        public override void RejectChanges()
        {
            // Needs a BeginEdit first; with oldValues null, Array.Copy throws
            // ArgumentNullException.
            Array.Copy(this.oldValues, this.values, this.values.Length);
            this.oldValues = null;
        }
    }
}
