/*
 * A folder tree that mirrors a file explorer's list view. It subscribes to the list's directory
 * added, deleted, renamed and selected events and updates the matching nodes, found by their Name,
 * which holds the full path. Expanding and clicking are handed to the FolderTreeNode objects
 * themselves. Load rebuilds the whole tree from a root folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Folder
{
	public class FolderTreeView : TreeView
	{
		/// <summary>
		/// Hides the base property so callers get a FolderTreeNode; the cast throws if a node of
		/// another type is selected.
		/// </summary>
		public FolderTreeNode SelectedNode
		{
			get { return (FolderTreeNode)base.SelectedNode; }
			set { base.SelectedNode = value; }
		}

		private readonly ImageList _imageList = new ImageList();
		public bool ShowFiles { get; set; } = true;
		public event Action<string> DirectorySelected;

		public FolderTreeView(FileExplorer fileExplorer)
		{
			this.ImageList = _imageList;
			this.BeforeExpand += FolderTreeView_BeforeExpand;
			this.NodeMouseClick += FolderTreeView_NodeMouseClick;
			this.NodeMouseDoubleClick += FolderTreeView_NodeMouseDoubleClick;
			this.BackColor = FolderHelper.BACKCOLOR;
			this.Location = new System.Drawing.Point(0, 0);
			this.Size = new System.Drawing.Size(200, this.Height - 20);
			this.Dock = DockStyle.Fill;
			this.Sorted = true;
			this.ContextMenuStrip = new ContextMenuStrip();

			MyListView list = fileExplorer.List;
			list.DirectoryAdded += List_DirectoryAdded;
			list.DirectoryDeleted += List_DirectoryDeleted;
			list.DirectoryRenamed += List_DirectoryRenamed;
			list.DirectorySelected += List_DirectorySelected;
		}

		private void FolderTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			((FolderTreeNode)e.Node).BeforeExpand();
		}

		private void FolderTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			((FolderTreeNode)e.Node).MouseDoubleClick();
		}

		private void FolderTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			FolderTreeNode node = (FolderTreeNode)e.Node;
			SelectedNode = node;

			// The node is selected first, so a click on the plus/minus glyph still selects it. It
			// then only expands or collapses, skipping the node's own click action.
			if (HitTest(e.Location).Location == TreeViewHitTestLocations.PlusMinus)
				return;

			node.MouseClick();
		}

		private void List_DirectorySelected(string path)
		{
			if (!Directory.Exists(path))
				return;

			List<string> nodes_to_expand = new List<string>();

			// Collects the path and each parent up to the root node's path, then reverses them so
			// expansion runs from the root down. Each Expand lets the next, deeper node be found:
			// with root C:\A and path C:\A\B\C, the order is C:\A, C:\A\B, C:\A\B\C.
			while (Nodes.Count > 0 && Nodes[0].Name != path)
			{
				nodes_to_expand.Add(path);
				path = Directory.GetParent(path).FullName;
			}

			nodes_to_expand.Add( Nodes[0].Name ); //root
			nodes_to_expand.Reverse();

			foreach (string expand_path in nodes_to_expand)
			{
				TreeNode[] found_node = Nodes.Find(expand_path, true);

				if(found_node.Length > 0)
					found_node[0].Expand();
			}
		}

		private void List_DirectoryRenamed(string oldPath, string newPath)
		{
			TreeNode node;
			DirectoryInfo dir;
			try
			{
				// A missing node makes the index throw, and the rename is then ignored.
				node = Nodes.Find(oldPath, true)[0];
				dir = new DirectoryInfo(oldPath);
			}
			catch { return; }

			// newPath is treated as the new name: it becomes the node text and is joined to the
			// old parent folder to form the node's path. Sort then moves the node to its new
			// place.
			node.Text = newPath;
			string parent = dir.Parent.FullName;
			node.Name = Path.Combine(parent, newPath);
			Sort();
		}

		private void List_DirectoryDeleted(string path)
		{
			TreeNode[] found = Nodes.Find(path, true);
			if (found.Length > 0 )
				found[0]?.Remove();
		}

		private void List_DirectoryAdded(string path)
		{
			if (!Directory.Exists(path))
			{
				return;
			}
			// The new folder's node is built under its parent folder's node; if the parent is not
			// in the tree, nothing is added.
			TreeNode[] nodes = Nodes.Find(Directory.GetParent(path).FullName, true); //get parrent of node and add new to it
			if (nodes.Length == 0)
				return;
			DirectoryNode newNode = new DirectoryNode((DirectoryNode)nodes[0], new DirectoryInfo(path));
		}

		public void Load(string directoryPath)
		{
			if (!Directory.Exists(directoryPath))
				return;

			// The tree and images are emptied before the new root is built, then the images are
			// added in a fixed order: the open-folder image first, the html image second.
			_imageList.Images.Clear();
			Nodes.Clear();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Controls.RichTextBoxEditor));
            // Where RichTextBoxEditor's resources are missing, the blank placeholder of the same
            // key in resources.resources.
            System.Drawing.Image open;
            try
            {
                open = (System.Drawing.Image)resources.GetObject("openToolStripMenuItem.Image");
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                open = null;
            }
            _imageList.Images.Add(open ?? DalvofenPar.GetImage("openToolStripMenuItem.Image"));
            _imageList.Images.Add(Properties.Resources.html);

            DirectoryNode root = new DirectoryNode(this, new DirectoryInfo(directoryPath));
			
			try
			{
				// BeginUpdate holds redrawing while the root loads, and the finally block always
				// calls EndUpdate, even after an error message.
				BeginUpdate();
				root.Expand();
				SelectedNode = root;
				// Expand is repeated if the root is still not expanded after being selected.
				if (!root.IsExpanded)
					root.Expand();
			}
			catch ( Exception ex )
			{
				Messages.ShowMessage("Błąd przy czytaniu folderu " + directoryPath + "\n" + ex.Message, "Folder", MessageBoxButtons.OK);
			}
			finally
			{
				EndUpdate();
			}
		}

		public virtual void OnDirectorySelected(string path)
		{
			// With no subscribers, the null check makes raising the event do nothing.
			DirectorySelected?.Invoke(path);
		}
	}
}
