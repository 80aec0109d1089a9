/*
 * Handles double-clicks on folder entries: it raises the list view's DirectorySelected event, then
 * lists the folder's contents, and shows a message when that fails.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.Gui.Dialogs;
    using System.IO;
    using System.Windows.Forms;

    public class MyDirectoryListItem : MyListViewItem
    {
        public MyDirectoryListItem(string[] par, int index)
            : base(par, index)
        {
        }

        public override void MouseDoubleClick(string path)
        {
            try
            {
                this.MyListView.OnDirectorySelected(path);
                this.MyListView.OpenFolder(path);
            }
            catch (DirectoryNotFoundException)
            {
                // A missing folder gets a message naming its path; any other failure gets the
                // generic message below.
                Messages.ShowMessage("Folder " + path + " nie istnieje", "Folder", MessageBoxButtons.OK, 0, 0);
            }
            catch
            {
                Messages.ShowMessage("Nie udało się otworzyć folderu", "Folder", MessageBoxButtons.OK, 0, 0);
            }
        }
    }
}
