namespace Eden.Src.Utils.DataSource
{
    using System;

    /// <summary>A column of a grid data source; Ordinal is its place in a row's values.</summary>
    public interface IGridDataSourceColumn
    {
        string ColumnName { get; }
        Type DataType { get; }
        string Expression { get; }
        int Ordinal { get; }
    }
}
