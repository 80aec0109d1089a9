namespace Eden.Src.Utils.DataSource
{
    /// <summary>
    /// One row of a grid data source: values by column name or position, and an edit that can
    /// be ended or rejected.
    /// </summary>
    public interface IGridDataSourceRow
    {
        object GetValue(string columnName);
        void SetValue(string columnName, object value);
        object this[int index] { get; }
        object[] ItemArray { get; }
        void BeginEdit();
        void EndEdit();
        void RejectChanges();
        /// <summary>Takes over the values of another row of the same source.</summary>
        void LoadFrom(IGridDataSourceRow source);
    }
}
