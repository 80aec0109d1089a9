/*
 * Base for list entries that react to clicks and double-clicks, using the path that the list view
 * passes in.
 */
namespace Eden.Src.Gui.Folder
{
    using System.Windows.Forms;

    public abstract class MyListViewItem : ListViewItem
    {
        public abstract void MouseDoubleClick(string path);

        public MyListViewItem(string[] par)
            : base(par)
        {
        }

        public MyListViewItem(string[] par, int index)
            : base(par, index)
        {
        }

        public MyListView MyListView
        {
            // Null while the item belongs to no list or to a plain ListView.
            get { return ListView as MyListView; }
        }

        public virtual void MouseClick(string path, MouseEventArgs e)
        {
        }
    }
}
