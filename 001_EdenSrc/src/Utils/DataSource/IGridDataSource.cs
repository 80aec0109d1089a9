/*
 * Declares what a grid data source offers to the code that holds it. It fills rows from an
 * IDbDataAdapter and writes them back through one, and it reads rows and columns by position or
 * name. Edits are begun per row and then accepted, rejected or saved under an id. A row predicate
 * narrows the rows that the current view yields. It is disposable, so whoever holds a source ends
 * its life.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>The rows of a panel's query as its grid and controller use them (GridDataSource).</summary>
    public interface IGridDataSource : IDisposable
    {
        object GetFieldValue(object item, string fieldName);
        IGridDataSourceRow BindingSourceObjectToRow(object bindingSourceObject);
        /// <summary>
        /// Pending edits are settled in one of two ways: AcceptChanges keeps them and RejectChanges
        /// drops them.
        /// </summary>
        bool HasChanges { get; }
        void BeginEdit(IGridDataSourceRow gridDataSourceRow);
        void Clear();
        int ColumnCount { get; }
        void AcceptChanges();
        object GetValue(int index, string columnName);
        void DeleteRow(int index);
        int RowCount { get; }
        void RejectChanges();
        bool HasColumn(string name);
        IEnumerable<IGridDataSourceRow> Rows { get; }
        IEnumerable<IGridDataSourceColumn> Columns { get; }
        object GetBindingSourceObject();
        /// <summary>
        /// Unlike Rows, these are the rows as seen through the filter last passed to SetFilter.
        /// </summary>
        IEnumerable<IGridDataSourceRowView> GetCurrentViewRows();
        void SetFilter(IGridDataSourceRowPredicate predicate);
        void Fill(IDbDataAdapter da);
        /// <summary>
        /// The second overload lets the caller choose whether the column schema is rebuilt along
        /// with the rows.
        /// </summary>
        void Fill(IDbDataAdapter da, bool resetSchema);
        void Update(IDbDataAdapter dataAdapter);
        IGridDataSourceColumn GetColumn(string columName);
        IGridDataSourceColumn GetColumn(int index);
        void ReloadData(bool resetSchema);
        void Save(long id, IGridDataSourceRow gridDataSourceRow);
        string CommandText { get; }
        void SetCommandText(string commandText);
        long ViewerCount { get; }
        event Action<ViewerProloadEventArgs> ViewerPreload;
    }
}
