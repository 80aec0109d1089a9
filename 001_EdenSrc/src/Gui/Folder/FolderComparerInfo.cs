using System.Windows.Forms;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// The column and order by which a folder list is sorted; a list starts by name, ascending.
    /// </summary>
    public class FolderComparerInfo
    {
        public FolderComparerType SortColumn { get; set; } = FolderComparerType.Name;

        public SortOrder Order { get; set; } = SortOrder.Ascending;
    }
}
