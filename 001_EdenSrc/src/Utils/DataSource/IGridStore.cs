namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The rows behind a GridListSource (GridStore and its kinds), as the source fills, edits and
    /// filters them.
    /// </summary>
    public interface IGridStore : IDisposable
    {
        GridListSource GridListSource { get; set; }
        bool HasChanges { get; }
        bool IsAddingNew { get; }
        int Count { get; }
        void AddPropertyDescriptor(GridListDataSourceColumnPropertyDescriptor propertyDescriptor);
        void ClearPropertyDescriptors(IList<string> names);
        void SchemaInitialized();
        void BeginLoadData();
        void EndLoadData();
        void Add(object[] item);
        void Clear();
        void BeginEdit(IGridDataSourceRow row);
        void Save(long id);
        void RejectChanges();
        void SetFilter(IGridDataSourceRowPredicate predicate);
        IEnumerable<IGridDataSourceRowView> GetRows();
    }
}
