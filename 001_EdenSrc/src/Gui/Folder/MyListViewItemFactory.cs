/*
 * Builds the list entry for the given kind, and unknown kinds become file entries.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.Gui.Controls;

    public static class MyListViewItemFactory
    {
        public static MyListViewItem Create(string[] par, int index, MyListViewItemType type)
        {
            switch (type)
            {
                case MyListViewItemType.Directory:
                    return new MyDirectoryListItem(par, index);
                case MyListViewItemType.File:
                    return new MyFileListItem(par, index);
                case MyListViewItemType.Database:
                    // Database entries use the text-only constructor, so unlike the others they
                    // get no image index.
                    return new MyDatabaseListItem(par);
                default:
                    return new MyFileListItem(par, index);
            }
        }
    }
}
