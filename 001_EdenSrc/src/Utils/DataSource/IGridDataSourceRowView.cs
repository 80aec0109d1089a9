namespace Eden.Src.Utils.DataSource
{
    using System;

    /// <summary>A row as the current view shows it (filtered and sorted), for reading.</summary>
    public interface IGridDataSourceRowView
    {
        object GetValue(string columnName);
        Type GetColumnType(string columnName);
    }
}
