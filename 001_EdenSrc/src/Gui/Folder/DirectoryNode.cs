using System;
using System.IO;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// A directory in the folder tree. Its subdirectories are read when it is first expanded
    /// (until then a placeholder child shows the expand mark); a click opens it in the list.
    /// </summary>
    public class DirectoryNode : FolderTreeNode
    {
        private const string Placeholder = "...";
        private readonly DirectoryInfo directory;
        private bool loaded;

        /// <summary>Root node of the tree, shown with its full path.</summary>
        public DirectoryNode(FolderTreeView tree, DirectoryInfo directory) : base(directory.FullName.TrimEnd('\\', '/'))
        {
            this.directory = directory;
            Init();
            tree.Nodes.Add(this);
        }

        /// <summary>Child node, added under parent.</summary>
        public DirectoryNode(DirectoryNode parent, DirectoryInfo directory) : base(directory.Name)
        {
            this.directory = directory;
            Init();
            parent.Nodes.Add(this);
        }

        private void Init()
        {
            Name = directory.FullName;
            ImageIndex = 0;
            SelectedImageIndex = 0;
            try
            {
                if (directory.GetDirectories().Length > 0)
                    Nodes.Add(Placeholder, Placeholder);
            }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
        }

        public override FolderTreeNodeType Type => FolderTreeNodeType.Folder;

        public string Path => directory.FullName;

        public override void BeforeExpand()
        {
            if (loaded)
                return;
            loaded = true;
            Nodes.Clear();
            try
            {
                foreach (var dir in directory.GetDirectories())
                {
                    if ((dir.Attributes & FileAttributes.Hidden) == 0)
                        new DirectoryNode(this, dir);
                }
            }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
        }

        public override void MouseClick()
        {
            FolderTreeView?.OnDirectorySelected(directory.FullName);
        }

        public override void MouseDoubleClick()
        {
            MouseClick();
        }
    }
}
