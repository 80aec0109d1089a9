/*
 * Chooses the grid data source and store for a panel. The GKONTO object gets a list source over a
 * filterable list store, other viewer panels get a cursor stream source over a virtual store, and
 * all remaining panels get a list source over a plain list store.
 */
using Eden.Src.Gui;
using System.Collections.Generic;
using System.ComponentModel;

namespace Eden.Src.Utils.DataSource
{
    public static class GridDataSourceFactory
    {
        public static IGridDataSource Build(PanelParams panelParams, string command, string from, System.Func<IGridDataSourceColumn, string> tableColumn, IDictionary<string, ListSortDirection> initialSort)
        {
            bool isViewer = panelParams.IsViewer;

            // This check runs before IsViewer, so GKONTO gets a list source even when the panel is
            // a viewer.
            if (panelParams.ObjectName == "GKONTO")
            {
                return new GridListDataSource(command, from, tableColumn, new FilterableGridListStore(initialSort));
            }

            if (isViewer)
            {
                return new GridCursorStreamDataSource(panelParams.ObjectName, command, from, tableColumn, new GridVirtualStore(initialSort));
            }

            return new GridListDataSource(command, from, tableColumn, new GridListStore(initialSort));
        }
    }
}
