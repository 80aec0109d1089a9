namespace Eden.Src.Utils.DataSource
{
    using System.ComponentModel;

    /// <summary>A list change that also names the row, which a removed row's index no longer finds.</summary>
    public class RowListChangedEventArgs : ListChangedEventArgs
    {
        public RowListChangedEventArgs(ListChangedType listChangedType, int newIndex, IGridDataSourceRow gridDataSourceRow)
            : base(listChangedType, newIndex)
        {
            this.GridDataSourceRow = gridDataSourceRow;
        }

        public IGridDataSourceRow GridDataSourceRow { get; private set; }
    }
}
