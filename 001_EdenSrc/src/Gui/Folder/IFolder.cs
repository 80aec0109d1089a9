using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// A panel's folder view (MyFolder2): the directory of the master panel's current record.
    /// </summary>
    public interface IFolder
    {
        /// <summary>Full path of the folder of the panel's current record; the folder is created when missing.</summary>
        string GetFolderPath(MyControlPanel panel);

        /// <summary>Shows the current record's folder again; changedRow keeps the view when the path is the same.</summary>
        void RefreshView(object sender = null, bool changedRow = false);

        /// <summary>Repaints the view (Control.Refresh).</summary>
        void Refresh();
    }
}
