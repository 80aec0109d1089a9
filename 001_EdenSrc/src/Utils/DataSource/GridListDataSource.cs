namespace Eden.Src.Utils.DataSource
{
    using System;

    /// <summary>A grid data source whose rows are all read at once into the given store.</summary>
    public class GridListDataSource : GridDataSource
    {
        public GridListDataSource(string command, string from, Func<IGridDataSourceColumn, string> tableColumn, IGridStore gridStore)
            : base(command, from, tableColumn, gridStore)
        {
        }
    }
}
