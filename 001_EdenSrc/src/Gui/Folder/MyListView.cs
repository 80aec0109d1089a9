/*
 * Base class for the explorer's owner-drawn details list, with name, modification date, type and
 * size columns. Subclasses supply virtual-item retrieval and caching, the item context menu and
 * folder opening. This class routes double-clicks to the clicked MyListViewItem, flips the sort on
 * column clicks and swaps context menus on right clicks. Sorting clears the item cache held in
 * myCache and firstItem before repainting. Initialize links tree selection to OpenFolder, and
 * items raise the Directory events through the On methods.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.Gui.Controls;
    using Eden.Src.Utils;
    using System;
    using System.Windows.Forms;

    public abstract class MyListView : ListView
    {
        public readonly MyControlPanel controlPanel;
        /// <summary>
        /// Sort state shared with subclasses; column clicks update its column and its order.
        /// </summary>
        protected FolderComparerInfo comparer;
        /// <summary>
        /// True while the menu in place is the item menu, false while it is the list menu that the
        /// constructor builds.
        /// </summary>
        private bool itemMenu;
        /// <summary>
        /// Names of items that have already received the check toggle in MyListView_DrawItem. The
        /// set is never cleared, not even by ClearMyCache, so each name gets the toggle at most
        /// once for the life of the control.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<string> checkBoxShown = new System.Collections.Generic.HashSet<string>();
        /// <summary>
        /// Item cache used with firstItem for the subclasses' virtual retrieval; ClearMyCache
        /// resets both.
        /// </summary>
        protected ListViewItem[] myCache;
        protected int firstItem;

        public event Action<string> DirectoryAdded;

        public event Action<string> DirectoryDeleted;

        public event Action<string, string> DirectoryRenamed;

        public event Action<string> DirectorySelected;

        public event Action<string> DirectoryOpened;

        protected abstract void MyListView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e);

        protected abstract void MyListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e);

        protected abstract void CreateListItemContextMenu();

        public abstract void OpenFolder(string path, bool refresh = false);

        public abstract string SelectedItemPath();

        /// <summary>
        /// Set once by the constructor; LoadPreview and Initialize reach the preview document and
        /// the tree through it.
        /// </summary>
        public FileExplorer FileExplorer { get; }

        protected void ClearMyCache()
        {
            myCache = null;
            firstItem = 0;
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Applies the Explorer visual style to the native control; it must run after
            // base.CreateHandle because Handle exists only then. Where uxtheme is missing (Mono)
            // the list keeps its own look.
            try
            {
                NativeMethods.SetWindowTheme(Handle, "Explorer", null);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
            }
        }

        public MyListView(MyControlPanel mcp, FileExplorer fe)
            : base()
        {
            this.controlPanel = mcp;
            this.FileExplorer = fe;
            comparer = new FolderComparerInfo();
            DoubleBuffered = true;
            FullRowSelect = true;
            View = View.Details;
            Columns.Add("Nazwa", 300);
            Columns.Add("Data modyfikacji", 200);
            Columns.Add("Typ", 200);
            Columns.Add("Rozmiar", 100, HorizontalAlignment.Right);
            Dock = DockStyle.Fill;
            HideSelection = false;
            TabIndex = 0;
            UseCompatibleStateImageBehavior = false;
            MultiSelect = false;
            BackColor = FolderHelper.BACKCOLOR;
            this.MouseClick += new MouseEventHandler(MyListView_MouseClick);
            this.ColumnClick += new ColumnClickEventHandler(MyListView_ColumnClick);
            this.MouseDoubleClick += new MouseEventHandler(MyListView_MouseDoubleClick);
            this.ItemChecked += new ItemCheckedEventHandler(MyListView_ItemChecked);
            this.MouseDown += new MouseEventHandler(MyListView_MouseDown);
            // CreateListContextMenu is virtual, so an override runs here before the derived
            // class's constructor body has run.
            CreateListContextMenu();
            this.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(MyListView_RetrieveVirtualItem);
            this.CacheVirtualItems += new CacheVirtualItemsEventHandler(MyListView_CacheVirtualItems);
            this.DrawItem += new DrawListViewItemEventHandler(MyListView_DrawItem);
            this.DrawSubItem += new DrawListViewSubItemEventHandler(MyListView_DrawSubItem);
            this.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(MyListView_DrawColumnHeader);
            // With OwnerDraw on, the three draw handlers are called when the control paints. They
            // ask for default drawing, and MyListView_DrawItem adds the one-time check toggle.
            this.OwnerDraw = true;
        }

        public void Initialize()
        {
            // The tree is read here rather than in the constructor, so it must exist by the time
            // Initialize is called.
            this.FileExplorer.Tree.DirectorySelected += Tree_DirectorySelected;
        }

        private void Tree_DirectorySelected(string path)
        {
            this.OpenFolder(path);
        }

        protected virtual void MyListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Uses default drawing; subclasses override these virtual hooks to paint rows their
            // own way.
            e.DrawDefault = true;
        }

        private void MyListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected virtual void MyListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            // Setting Checked on and back off for an unchecked item during drawing leaves its
            // value unchanged; it only fires ItemChecked twice. Once a path: where the toggle
            // redraws the item (Mono), each drawing would toggle it again.
            if (!e.Item.Checked && checkBoxShown.Add(e.Item.Name))
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        protected virtual void MyListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        protected virtual void MyListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MyListView listView = sender as MyListView;
            // The item under the pointer is used, not the selection; a double-click on empty space
            // does nothing.
            MyListViewItem item = listView.GetItemAt(e.X, e.Y) as MyListViewItem;
            if (item != null)
            {
                listView.Invalidate(item.Bounds);
                // The item's Name serves as its path and is passed to the item's own handler.
                string path = item.Name;
                item.MouseDoubleClick(path);
            }
        }

        protected virtual void MyListView_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The item menu is built only when a right click moves from empty space onto an item, and
        /// the list menu only on the reverse move. Repeated clicks of the same kind reuse the
        /// existing menu; a replaced menu is disposed.
        /// </summary>
        protected void MyListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (GetItemAt(e.X, e.Y) != null)
                {
                    if (!itemMenu)
                    {
                        ContextMenuStrip oldMenu = this.ContextMenuStrip;
                        this.CreateListItemContextMenu();
                        oldMenu?.Dispose();
                        itemMenu = true;
                    }
                }
                else
                {
                    if (itemMenu)
                    {
                        ContextMenuStrip oldMenu = this.ContextMenuStrip;
                        this.CreateListContextMenu();
                        oldMenu?.Dispose();
                        itemMenu = false;
                    }
                }
            }
        }

        protected virtual void CreateListContextMenu()
        {
            this.ContextMenuStrip = new ContextMenuStrip();
        }

        private void MyListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The column index is cast straight to FolderComparerType, so the enum's values must
            // follow the column order 0 to 3 as added in the constructor.
            FolderComparerType type = (FolderComparerType)e.Column;
            // Clicking the sorted column again flips the order, and a new column starts ascending.
            // For example, two clicks on the size column give ascending and then descending.
            if (type == comparer.SortColumn)
            {
                if (comparer.Order == SortOrder.Ascending)
                {
                    comparer.Order = SortOrder.Descending;
                }
                else
                {
                    comparer.Order = SortOrder.Ascending;
                }
            }
            else
            {
                comparer.SortColumn = type;
                comparer.Order = SortOrder.Ascending;
            }
            MySort();
        }

        protected virtual void MySort()
        {
            // The cache is dropped first so the repaint fetches items in the new order instead of
            // reusing items cached under the old one.
            ClearMyCache();
            Refresh();
        }

        public virtual void OnDirectoryAdded(string path)
        {
            // Each On method raises its event only when it has subscribers; with none, the call
            // does nothing.
            if (DirectoryAdded != null)
                DirectoryAdded(path);
        }

        public virtual void OnDirectoryDeleted(string path)
        {
            if (DirectoryDeleted != null)
                DirectoryDeleted(path);
        }

        public virtual void OnDirectoryRenamed(string oldPath, string newPath)
        {
            if (DirectoryRenamed != null)
                DirectoryRenamed(oldPath, newPath);
        }

        public virtual void OnDirectorySelected(string path)
        {
            if (DirectorySelected != null)
                DirectorySelected(path);
        }

        public virtual void OnDirectoryOpened(string path)
        {
            if (DirectoryOpened != null)
                DirectoryOpened(path);
        }
    }
}
