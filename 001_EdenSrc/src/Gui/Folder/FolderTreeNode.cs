using System.Windows.Forms;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Node of the folder tree; the tree hands its expand and mouse events to the node, whose Name
    /// is the full path.
    /// </summary>
    public abstract class FolderTreeNode : TreeNode
    {
        protected FolderTreeNode(string text) : base(text) { }

        public abstract FolderTreeNodeType Type { get; }

        public FolderTreeView FolderTreeView => TreeView as FolderTreeView;

        /// <summary>Fills the node's children before it opens.</summary>
        public virtual void BeforeExpand() { }

        public virtual void MouseClick() { }

        public virtual void MouseDoubleClick() { }
    }
}
