using System.Collections.Generic;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// The folder window's body: the tree of the record's directory on the left, the list of the
    /// open directory on the right and the preview of the clicked file under the list.
    /// </summary>
    public class FileExplorer : Panel
    {
        /// <summary>What the database list reports as its directory, shown in place of a path.</summary>
        public const string DatabaseText = "BAZA DANYCH";

        public readonly FolderController folderController;
        private readonly MyListView databaseList;
        private readonly SplitContainer treeSplit;
        private readonly SplitContainer listSplit;

        public FileExplorer(MyControlPanel controlPanel, FolderController folderController)
        {
            this.folderController = folderController;
            Dock = DockStyle.Fill;

            // The list first: the tree subscribes to its directory events when it is made.
            List = MyListViewFactory.Create(controlPanel, this, MyListViewType.HardDrive);
            Tree = new FolderTreeView(this);
            List.Initialize();
            // The database list is opened from the tree's database node only; it reports itself
            // through the disk list's DirectoryOpened, so the folder window shows DatabaseText.
            databaseList = MyListViewFactory.Create(controlPanel, this, MyListViewType.Database);
            databaseList.Visible = false;
            databaseList.DirectorySelected += path => List.OnDirectoryOpened(path);
            List.DirectoryOpened += path =>
            {
                if (path == DatabaseText) return;
                databaseList.Visible = false;
                List.Visible = true;
            };
            Document = new Document { Dock = DockStyle.Fill };

            listSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            listSplit.Panel1.Controls.Add(List);
            listSplit.Panel1.Controls.Add(databaseList);
            listSplit.Panel2.Controls.Add(Document);
            listSplit.Panel2Collapsed = !Preview;

            treeSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            treeSplit.Panel1.Controls.Add(Tree);
            treeSplit.Panel2.Controls.Add(listSplit);
            Controls.Add(treeSplit);
        }

        public MyListView List { get; }

        public FolderTreeView Tree { get; }

        /// <summary>Preview of the file clicked in the list.</summary>
        public Document Document { get; }

        /// <summary>Files ticked in the list (full paths), e.g. the attachments of an e-mail.</summary>
        public HashSet<string> CheckedFiles { get; } = new HashSet<string>();

        /// <summary>The folder of the current record (the tree's root).</summary>
        public string RowDirectory { get; set; } = string.Empty;

        /// <summary>The directory open in the list.</summary>
        public string CurrentDirectoryPath { get; set; } = string.Empty;

        /// <summary>Whether a clicked file is shown in the preview (panel_folder.preview).</summary>
        public bool Preview => folderController == null || folderController.Preview;

        public string SelectedItemPath => List.SelectedItemPath();

        /// <summary>Shows the record's folder: the tree rooted at path (with the database node) and the list of path.</summary>
        public void RefreshView(string path)
        {
            Visible = true;
            Tree.Load(path);
            if (Tree.Nodes.Count > 0)
                Tree.Nodes[0].Nodes.Add(new DatabaseNode(this));
            List.OpenFolder(path);
        }

        /// <summary>Shows the record's files kept in the database instead of the disk list.</summary>
        public void ShowDatabase()
        {
            List.Visible = false;
            databaseList.Visible = true;
            databaseList.BringToFront();
            databaseList.OpenFolder(RowDirectory);
        }

        public void OpenFolder(string path)
        {
            List.OpenFolder(path);
        }

        public void BeginUpdate()
        {
            List.BeginUpdate();
        }

        public void EndUpdate()
        {
            List.EndUpdate();
        }

        /// <summary>The tree takes a fifth of the width (at least 150 px), the preview half of the height.</summary>
        public void SetSplitters()
        {
            if (treeSplit.Width > 0)
                treeSplit.SplitterDistance = System.Math.Max(150, treeSplit.Width / 5);
            if (!listSplit.Panel2Collapsed && listSplit.Height > 0)
                listSplit.SplitterDistance = listSplit.Height / 2;
        }
    }
}
