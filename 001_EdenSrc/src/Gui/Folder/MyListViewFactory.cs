/*
 * Creates the list view for the given type: Database gets the database view, and every other type
 * gets the hard-drive view.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.Gui.Controls;

    public static class MyListViewFactory
    {
        public static MyListView Create(MyControlPanel mcp, FileExplorer fe, MyListViewType type)
        {
            if (type == MyListViewType.Database)
            {
                return new MyDatabaseListView(mcp, fe);
            }
            else
            {
                return new MyHardDriveListView(mcp, fe);
            }
        }
    }
}
