/*
 * Lists the files and folders of FileExplorer.CurrentDirectoryPath in a virtual-mode list backed
 * by paths, whose index is the item index. MySort rereads the directory and rebuilds paths, and
 * OpenFolder calls it after resetting the icons and item cache. Any other change to paths must be
 * followed by ClearMyCache and a new VirtualListSize, so the control does not show stale cached
 * items. Context menus create, paste, rename, delete and copy entries on disk, and report folder
 * changes through the OnDirectoryAdded, OnDirectoryDeleted, OnDirectoryRenamed and
 * OnDirectoryOpened calls. Checked state lives in FileExplorer.CheckedFiles, which drawing keeps
 * in step, so it survives items being rebuilt.
 */
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorEngine;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Threading;


namespace Eden.Src.Gui.Folder
{
	public class MyHardDriveListView : MyListView
    {
        /// <summary>
        /// Full paths in display order; rebuilt by MySort and edited in place by add, delete and
        /// rename.
        /// </summary>
        List<string> paths = new List<string>();
        public MyHardDriveListView(MyControlPanel mcp, FileExplorer fe)
        : base(mcp, fe)
        {
            CheckBoxes = true;
            VirtualMode = true;
        }
        /// <summary>
        /// The whole body is inside the try, so having no selection also ends in the error message.
        /// </summary>
        void CopyToDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                MyControlPanel masterPanel = controlPanel.SpecMasterPanel;
                string path = paths[SelectedIndices[0]];
                if (Directory.Exists(path))
                {
                    Messages.ShowMessage("Nie można zapisywać folderów do bazy", "Folder", MessageBoxButtons.OK);
                    return;
                }
                string nameTable = masterPanel.ControlPanelController.From;
                long idTable = (long)masterPanel.ControlPanelController.GetCellValue("id");
                string fileName = Path.GetFileName(path);
                // The file is stored under the master panel's table and current row id, keyed by
                // its file name.
                LargeObject.LargeObjectWrite(masterPanel, nameTable, idTable, path, true, fileName, false);
            }
            catch (Exception)
            {
                Messages.ShowMessage("Błąd przy zapisie pliku do bazy danych", "Folder", MessageBoxButtons.OK);
                return;
            }
        }
        void Paste_Click(object sender, EventArgs e)
        {
            // Wrapped in the explorer's update pair; EndUpdate follows the catch, so it runs after
            // a failure too.
            FileExplorer.BeginUpdate();
            try
            {
                // One failure stops the loop; items already copied stay on disk and in the list.
                string[] paths = Clipboard.GetFileDropList().Cast<string>().ToArray();
                foreach (string path in paths)
                {
                    if (File.GetAttributes(path).HasFlag(FileAttributes.Directory))
                    {
                        string name = Path.GetFileName(path);
                        string dest = Path.Combine(FileExplorer.CurrentDirectoryPath, name);
                        // An existing folder of that name is skipped, not merged.
                        if (!Directory.Exists(dest))
                        {
                            Directory.CreateDirectory(dest);
                            FolderHelper.CloneDirectory(path, dest);
                            AddItem(dest);
                        }
                    }
                    else
                    {
                        string dest = Path.Combine(FileExplorer.CurrentDirectoryPath, Path.GetFileName(path));
                        // A file is pasted only if no file of that name exists in the target;
                        // otherwise it is skipped, as for folders.
                        if (!File.Exists(dest))
                        {
                            File.Copy(path, dest);
                            AddItem(dest);
                        }
                    }
                }
            }
            catch
            {
                Messages.ShowMessage("Błąd przy kopiowaniu plików", "Folder", MessageBoxButtons.OK);
            }
            FileExplorer.EndUpdate();
        }
        void Copy_Click(object sender, EventArgs e)
        {
            // Cleared first, so with no selection or a vanished path the clipboard ends up empty.
            Clipboard.Clear();
            if (SelectedIndices.Count == 0)
            {
                return;
            }
            string path = paths[SelectedIndices[0]];
            if (File.Exists(path) || Directory.Exists(path))
            {
                // Failures to set the clipboard are ignored.
                try
                {
                    Clipboard.SetFileDropList(new StringCollection { path });
                }
                catch
                {
                }
            }
        }
        void Delete_Click(object sender, EventArgs e)
        {
            if (SelectedIndices.Count == 0)
            {
                return;
            }
            string path = paths[SelectedIndices[0]];
            string nameToDisplay = Path.GetFileName(path);
            string typeToDisplay = "plik";
            if (Directory.Exists(path))
            {
                typeToDisplay = "folder";
            }
            if (Messages.ShowMessage("Czy skasować " + typeToDisplay + " -> " + nameToDisplay, "Kasowanie", MessageBoxButtons.YesNo, 400, 350) == DialogResult.Yes)
            {
                if (File.Exists(path))
                {
                    try
                    {
                        //gdy wybrany jest jakis plik pdf to system trzyma do niego handle przez co wylatuje wyjatek
                        if (FileExplorer.Preview)
                            FileExplorer.Document.Navigate("about:blank");
                        // Pumps messages until the blank page has loaded, because Navigate returns
                        // before the document is replaced.
                        while (FileExplorer.Preview && FileExplorer.Document.ReadyState != WebBrowserReadyState.Complete)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        Thread.Sleep(200);
                        File.Delete(path);
                        // The path is dropped from the checked set, the backing list and the item
                        // cache, and the size is reset, so no index points past the shortened
                        // list.
                        FileExplorer.CheckedFiles.Remove(path);
                        paths.Remove(path);
                        ClearMyCache();
                        VirtualListSize = paths.Count;
                    }
                    catch
                    {
                        Messages.ShowMessage("Błąd przy usuwaniu pliku", "Komunikat", MessageBoxButtons.OK);
                    }
                }
                // Tested after the file branch; a deleted file no longer exists, so at most one
                // branch acts. Folders are removed recursively.
                if (Directory.Exists(path))
                {
                    try
                    {
                        Directory.Delete(path, true);
                        paths.Remove(path);
                        ClearMyCache();
                        VirtualListSize = paths.Count;
                        OnDirectoryDeleted(path);
                    }
                    catch
                    {
                        Messages.ShowMessage("Błąd przy usuwaniu folderu", "Komunikat", MessageBoxButtons.OK);
                    }
                }
            }
        }
        /// <summary>
        /// newPath is used as given when the name has a dot. An existing target file or folder
        /// makes the matching branch do nothing.
        /// </summary>
        void Rename(string oldPath, string newPath, string nameToDisplay)
        {
            if (File.Exists(oldPath) && !File.Exists(newPath))
            {
                // A new name with no dot keeps the old extension: renaming "a.pdf" to "b" gives
                // "b.pdf". Only then is newPath rebuilt, so it is checked again for an existing
                // file.
                if (!nameToDisplay.Contains("."))//czy nie ma kropki w nazwie
                {
                    nameToDisplay += Path.GetExtension(oldPath);
                    newPath = Path.Combine(FileExplorer.CurrentDirectoryPath, nameToDisplay);
                    if (File.Exists(newPath))
                    {
                        Messages.ShowMessage("Plik o podanej nazwie już istnieje", "Folder", MessageBoxButtons.OK);
                        return;
                    }
                }
                try
                {
                    //gdy wybrany jest jakis plik pdf to system trzyma do niego handle przez co wylatuje wyjatek
                    if (FileExplorer.Preview)
                        FileExplorer.Document.Navigate("about:blank");
                    // The preview is released the same way as in Delete_Click before the move.
                    while (FileExplorer.Preview && FileExplorer.Document.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                    }
                    File.Move(oldPath, newPath);
                    BeginUpdate();
                    // Assumes the selection is still the item named in Rename_Click.
                    int i = SelectedIndices[0];
                    paths[i] = newPath;
                    ClearMyCache();
                }
                catch
                {
                    Messages.ShowMessage("Błąd przy zmianie nazwy pliku", "Folder", MessageBoxButtons.OK);
                }
                finally
                {
                    EndUpdate();
                }
            }
            // After a file rename oldPath is gone, so this branch only acts on folders.
            if (Directory.Exists(oldPath) && !Directory.Exists(newPath))
            {
                try
                {
                    Directory.Move(oldPath, newPath);
                    BeginUpdate();
                    int i = SelectedIndices[0];
                    paths[i] = newPath;
                    ClearMyCache();
                    EndUpdate();
                    // Reports the old full path together with the new bare name.
                    OnDirectoryRenamed(oldPath, nameToDisplay);
                }
                catch
                {
                    Messages.ShowMessage("Błąd przy zmianie nazwy folderu", "Folder", MessageBoxButtons.OK);
                }
            }
        }
        void Rename_Click(object sender, EventArgs e)
        {
            if (SelectedIndices.Count == 0)
            {
                return;
            }
            string nameToDisplay = Path.GetFileName(paths[SelectedIndices[0]]);
            string nameToRename = nameToDisplay;
            // The input box is created once and kept on the form for later prompts.
            if (controlPanel.MyForm.MyIB == null)
            {
                controlPanel.MyForm.MyIB = new MyInputBox(controlPanel.MyForm);
            }
            string s = controlPanel.MyForm.MyIB.MyIB(sender, "TextBox", "Zmiana nazwy -> " + nameToDisplay, nameToRename, "");
            // An empty answer or the text 'Cancel' ends the rename.
            if (string.IsNullOrEmpty(s) || s == "Cancel")
            {
                return;
            }
            nameToRename = s;
            // oldPath matches the paths entry because paths holds only children of the current
            // directory.
            string oldPath = Path.Combine(FileExplorer.CurrentDirectoryPath, nameToDisplay);
            string newPath = Path.Combine(FileExplorer.CurrentDirectoryPath, nameToRename);
            Rename(oldPath, newPath, nameToRename);
        }
        /// <summary>
        /// Returns an empty string when the prompt is cancelled; callers check for that before
        /// using the path.
        /// </summary>
        string NewFileOrDirectory(object sender)
        {
            string name = "";
            if (controlPanel.MyForm.MyIB == null)
            {
                controlPanel.MyForm.MyIB = new MyInputBox(controlPanel.MyForm);
            }
            string s = controlPanel.MyForm.MyIB.MyIB(sender, "TextBox", "Podaj nazwę -> ", name, "");
            if (string.IsNullOrEmpty(s) || s == "Cancel")
            {
                return "";
            }
            name = s;
            return Path.Combine(FileExplorer.CurrentDirectoryPath, name);
        }
        void NewFile_Click(object sender, EventArgs e)
        {
            string path = NewFileOrDirectory(sender);
            if (path == "") { return; }
            if (File.Exists(path))
            {
                Messages.ShowMessage("Plik o podanej nazwie już istnieje", "Folder", MessageBoxButtons.OK);
                return;
            }
            try
            {
                // Close releases the handle that File.Create opens, leaving an empty file that is
                // not held open.
                File.Create(path).Close();
                AddItem(path);
            }
            catch
            {
                Messages.ShowMessage("Błąd przy tworzeniu pliku", "Folder", MessageBoxButtons.OK);
            }
        }
        void NewDirectory_Click(object sender, EventArgs e)
        {
            string path = NewFileOrDirectory(sender);
            if (path == "") { return; }
            if (Directory.Exists(path))
            {
                Messages.ShowMessage("Folder o podanej nazwie juz istnieje", "Folder", MessageBoxButtons.OK);
                return;
            }
            try
            {
                Directory.CreateDirectory(path);
                AddItem(path);
            }
            catch { }
        }
        protected override void MyListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Folders and paths no longer on disk are shown unchecked and skip the base drawing;
            // this method adds only files to CheckedFiles.
            if (!File.Exists(paths[e.ItemIndex]))
            {
                e.Item.Checked = false;
                return;
            }
            // The checked set is synced from the item on every draw.
            if (e.Item.Checked)
            {
                FileExplorer.CheckedFiles.Add(paths[e.ItemIndex]);
            }
            else
            {
                FileExplorer.CheckedFiles.Remove(paths[e.ItemIndex]);
            }
            base.MyListView_DrawItem(sender, e);
        }
        protected override void MyListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                base.MyListView_DrawSubItem(sender, e);
                return;
            }
            // Column 0 uses default drawing plus a white 16 by 16 frame at its top-left corner;
            // other columns go to the base class.
            e.DrawDefault = true;
            e.Graphics.DrawRectangle(Pens.White, e.Bounds.X, e.Bounds.Y, 16, 16);
        }
        protected override void MyListView_MouseClick(object sender, MouseEventArgs e)
        {
            // The click is passed to the item under the cursor along with its Name; clicks on
            // empty space do nothing.
            MyListViewItem itm = (sender as ListView).GetItemAt(e.X, e.Y) as MyListViewItem;
            if (itm != null)
            {
                itm.MouseClick(itm.Name, e);
            }
        }
        protected override void CreateListContextMenu()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Renderer = new Controls.EdenToolStripRenderer();
            ToolStripMenuItem newFile = new ToolStripMenuItem("Nowy plik");
            newFile.Click += NewFile_Click;
            ContextMenuStrip.Items.Add(newFile);
            ToolStripMenuItem newDirectory = new ToolStripMenuItem("Nowy katalog");
            newDirectory.Click += NewDirectory_Click;
            ContextMenuStrip.Items.Add(newDirectory);
            ToolStripMenuItem paste = new ToolStripMenuItem("Wklej");
            paste.Click += Paste_Click;
            ContextMenuStrip.Items.Add(paste);
        }
        protected override void CreateListItemContextMenu()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Renderer = new Controls.EdenToolStripRenderer();
            ToolStripMenuItem rename = new ToolStripMenuItem("Zmień nazwę");
            rename.Click += Rename_Click;
            ContextMenuStrip.Items.Add(rename);
            ToolStripMenuItem delete = new ToolStripMenuItem("Usuń");
            delete.Click += Delete_Click;
            ContextMenuStrip.Items.Add(delete);
            ToolStripMenuItem copy = new ToolStripMenuItem("Kopiuj");
            copy.Click += Copy_Click;
            ContextMenuStrip.Items.Add(copy);
        }
        protected override void MyListView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Reuses the cache when it covers the request. With firstItem 10 and 20 cached items
            // (10 to 29), a request for 12 to 25 returns at once, while 28 to 40 rebuilds a
            // 13-item cache starting at 28.
            if (myCache != null && e.StartIndex >= firstItem && e.EndIndex <= firstItem + myCache.Length)
            {
                return;
            }
            firstItem = e.StartIndex;
            int length = e.EndIndex - e.StartIndex + 1;
            myCache = new ListViewItem[length];
            for (int i = 0; i < length; i++)
            {
                string path = paths[firstItem + i];
                myCache[i] = GetItem(path);
            }
        }
        protected override void MyListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Items outside the cached range are built on demand without being cached.
            if (myCache != null && e.ItemIndex >= firstItem && e.ItemIndex < firstItem + myCache.Length)
            {
                e.Item = myCache[e.ItemIndex - firstItem];
                return;
            }
            string path = paths[e.ItemIndex];
            e.Item = GetItem(path);
        }
        ListViewItem GetItem(string path)
        {
            string extension = Path.GetExtension(path);
            ListViewItem item = FolderHelper.GetItem(path, FileExplorer.CheckedFiles.Contains(path));
            // All folders share the '.xxx' icon key.
            if (Directory.Exists(path))
            {
                extension = ".xxx";
            }
            // Icons are kept in SmallImageList by extension, so each extension's icon is fetched
            // once per opened folder.
            if (!SmallImageList.Images.ContainsKey(extension))
            {
                SmallImageList.Images.Add(extension, FolderHelper.GetIcon(extension));
            }
            item.ImageIndex = SmallImageList.Images.IndexOfKey(extension);
            return item;
        }
        /// <summary>
        /// Appends at the end rather than at its sorted place, until the next MySort. Does nothing
        /// for a path that does not exist.
        /// </summary>
        public void AddItem(string path)
        {
            if (File.Exists(path) || Directory.Exists(path))
            {
                paths.Add(path);
                VirtualListSize = paths.Count;
                Refresh();
            }
            if (Directory.Exists(path))
            {
                OnDirectoryAdded(path);
            }
        }
        public override void OpenFolder(string path, bool refresh = false)
        {
            // Size goes to zero first so the control asks for no items while paths is rebuilt;
            // after a failure it stays empty.
            VirtualListSize = 0;
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            try
            {
                // With refresh, the given path is ignored and the current directory is reloaded.
                if (!refresh)
                {
                    FileExplorer.CurrentDirectoryPath = path;
                }
                else
                {
                    path = FileExplorer.CurrentDirectoryPath;
                }
                // The preview pane is cleared where it is shown (panel_folder.preview).
                if (FileExplorer.Preview)
                    FileExplorer.Document.Url = null;
                // A fresh image list and an empty cache come before MySort, which rereads the
                // directory into paths.
                SmallImageList = new ImageList();
                ClearMyCache();
                MySort();
                VirtualListSize = paths.Count;
                OnDirectoryOpened(path);
            }
            catch
            {
                Messages.ShowMessage("Błąd przy otwieraniu folderu", "Folder", MessageBoxButtons.OK);
            }
        }
        protected override void MySort()
        {
            DirectoryInfo di = new DirectoryInfo(FileExplorer.CurrentDirectoryPath);
            // The directory is read on every sort, so sorting also picks up changes on disk.
            FileSystemInfo[] infos = di.GetFileSystemInfos();
            switch (comparer.SortColumn)
            {
                case FolderComparerType.Name:
                    // false sorts before true, so folders come first, then files, each group by
                    // name.
                    paths = infos.OrderBy(x => x is FileInfo).
                        ThenBy(x => x.Name).
                        Select(x => x.FullName).ToList();
                    break;
                case FolderComparerType.Date:
                    paths = infos.OrderBy(x => x.LastWriteTime).
                        Select(x => x.FullName).ToList();
                    break;
                case FolderComparerType.Type:
                    paths = infos.OrderBy(x => FolderHelper.GetFileTypeDescription(x.Extension, new Utils.NativeMethods.SHFILEINFO())).
                        Select(x => x.FullName).ToList();
                    break;
                case FolderComparerType.Size:
                    // Folders count as size 0 and sort together with empty files.
                    paths = infos.OrderBy(x => x is DirectoryInfo ? 0 : (x as FileInfo).Length).
                        Select(x => x.FullName).ToList();
                    break;
            }
            // Reversing also puts files before folders in a descending name sort. A SortColumn not
            // listed above leaves paths as it was before this reversal.
            if (comparer.Order == SortOrder.Descending)
            {
                paths.Reverse();
            }
            base.MySort();
        }
        /// <summary>
        /// Only the first selected item is reported.
        /// </summary>
        public override string SelectedItemPath()
        {
            if (SelectedIndices.Count == 0)
            {
                return string.Empty;
            }
            return paths[SelectedIndices[0]];
        }
	}
}
