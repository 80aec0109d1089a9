/*
 * Shows the files stored in the database for the master panel's current row in a virtual-mode
 * list. OpenFolder fills infos through the explorer's shared folderController, and the list builds
 * items on demand from infos, so every sort or reload must change infos before the control asks
 * for items again. The only item action copies the selected stored file out to the explorer's row
 * directory, under a name that does not exist there yet.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.AlgorEngine;
using System.Windows.Forms;
using System;
using System.IO;
using System.Collections.Generic;

namespace Eden.Src.Gui.Folder
{
	public class MyDatabaseListView : MyListView
    {
        /// <summary>
        /// Rows from GetFilesFromDb: [0] file name, [1] date text, [2] extension, [3] size text
        /// such as '12 KB'.
        /// </summary>
        List<string[]> infos = new List<string[]>();
        public MyDatabaseListView(MyControlPanel mcp, FileExplorer fe)
        : base(mcp, fe)
        {
            CheckBoxes = false;
            VirtualMode = true;
        }
        void Copy_Click(object sender, EventArgs e)
        {
            if (SelectedIndices.Count == 0)
            {
                return;
            }
            // Only the first selected row is copied, and the stored file is looked up by its name.
            string fileName = infos[SelectedIndices[0]][0];
            MyControlPanel masterPanel = controlPanel.SpecMasterPanel;
            try
            {
                string nameTable = masterPanel.ControlPanelController.From;
                long idTable = (long)masterPanel.ControlPanelController.GetCellValue("id");
                string extension = null;
                byte[] file = LargeObject.LargeObjectRead(masterPanel, nameTable, idTable, "", -1, out extension, fileName);
                string path = Path.Combine(FileExplorer.RowDirectory, fileName);
                // The extension returned by LargeObjectRead replaces the one in the stored name.
                path = Path.ChangeExtension(path, extension);
                int i = 1;
                // On a clash a counter is added before the extension: a.pdf, then a1.pdf, a2.pdf
                // and so on until a free name is found.
                while (File.Exists(path))
                {
                    path = Path.Combine(FileExplorer.RowDirectory,
                        Path.GetFileNameWithoutExtension(fileName) + i + Path.GetExtension(fileName));
                    path = Path.ChangeExtension(path, extension);
                    i++;
                }
                File.WriteAllBytes(path, file);
            }
            catch
            {
                Messages.ShowMessage("Nie udało sie skopiować pliku", "Folder", MessageBoxButtons.OK);
                return;
            }
        }
        protected override void CreateListItemContextMenu()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Renderer = new Controls.EdenToolStripRenderer();
            // The label takes RowDirectory as it is when the menu is built.
            ToolStripMenuItem copy = new ToolStripMenuItem("Skopiuj do " + FileExplorer.RowDirectory);
            copy.Click += Copy_Click;
            ContextMenuStrip.Items.Add(copy);
        }
        /// <summary>
        /// No caching here, so every item is built in RetrieveVirtualItem.
        /// </summary>
        protected override void MyListView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
        }
        protected override void MyListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // A copy is changed so that infos keeps the raw extension, which serves as the icon
            // key and as the type-sort input.
            string[] elem = infos[e.ItemIndex].Clone() as string[];
            string friendlyName = elem[2];
            if (!SmallImageList.Images.ContainsKey(friendlyName))
            {
                SmallImageList.Images.Add(friendlyName, FolderHelper.GetIcon(friendlyName));
            }
            elem[2] = FolderHelper.GetFileTypeDescription(friendlyName, new Utils.NativeMethods.SHFILEINFO());
            MyListViewItem item = MyListViewItemFactory.Create(elem, 0, MyListViewItemType.Database);
            item.Name = elem[0];
            item.ImageIndex = SmallImageList.Images.IndexOfKey(friendlyName);
            e.Item = item;
        }
        /// <summary>
        /// path is not used; the list always reflects the current master row.
        /// </summary>
        public override void OpenFolder(string path, bool refresh = false)
        {
            infos = FileExplorer.folderController.GetFilesFromDb();
            // Checked before touching infos, which is null when the query failed; the list is then
            // hidden.
            if (FileExplorer.folderController.Error)
            {
                Visible = false;
                return;
            }
            SmallImageList = new ImageList();
            VirtualListSize = infos.Count;
            OnDirectorySelected("BAZA DANYCH");
        }
        protected override void MySort()
        {
            switch (comparer.SortColumn)
            {
                case FolderComparerType.Name:
                    infos.Sort(delegate (string[] x, string[] y) { return string.Compare(x[0], y[0]); });
                    break;
                case FolderComparerType.Date:
                    infos.Sort(delegate (string[] x, string[] y)
                    {
                        DateTime d1, d2;
                        // If either date does not parse, the pair counts as equal.
                        if (!DateTime.TryParse(x[1], out d1) || !DateTime.TryParse(y[1], out d2))
                        {
                            return 0;
                        }
                        return d1.CompareTo(d2);
                    });
                    break;
                case FolderComparerType.Type:
                    infos.Sort(delegate (string[] x, string[] y)
                    {
                        Utils.NativeMethods.SHFILEINFO info = new Utils.NativeMethods.SHFILEINFO();
                        return
                            FolderHelper.GetFileTypeDescription(x[2], info).
                            CompareTo(FolderHelper.GetFileTypeDescription(y[2], info));
                    });
                    break;
                case FolderComparerType.Size:
                    infos.Sort(delegate (string[] x, string[] y)
                    {
                        int x1 = 0, y1 = 0;
                        if (x[3].Length > 2 && y[3].Length > 2)//if the legth was 0 -> "0 KB" -> length==4
                        {
                            // Drops the last three characters and any spaces, so '12 KB' becomes
                            // 12. Strings of two characters or fewer leave both values at 0,
                            // making them equal.
                            int.TryParse(x[3].Substring(0, x[3].Length - 3).Replace(" ", ""), out x1);
                            int.TryParse(y[3].Substring(0, y[3].Length - 3).Replace(" ", ""), out y1);
                        }
                        return x1.CompareTo(y1);
                    });
                    break;
                default:
                    infos.Sort(delegate (string[] x, string[] y) { return string.Compare(x[0], y[0]); });
                    break;
            }
            // Descending order is the ascending sort reversed.
            if (comparer.Order == SortOrder.Descending)
            {
                infos.Reverse();
            }
            base.MySort();
        }
        public override string SelectedItemPath()
        {
            if (SelectedIndices.Count == 0)
            {
                return string.Empty;
            }
            return infos[SelectedIndices[0]][0];
        }
	}
}
