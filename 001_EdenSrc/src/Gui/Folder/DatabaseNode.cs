namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Tree node under the record's folder that stands for the record's files kept in the
    /// database; a click shows them in the explorer's database list.
    /// </summary>
    public class DatabaseNode : FolderTreeNode
    {
        private readonly FileExplorer fileExplorer;

        public DatabaseNode(FileExplorer fileExplorer) : base(FileExplorer.DatabaseText)
        {
            this.fileExplorer = fileExplorer;
            Name = FileExplorer.DatabaseText;
            ImageIndex = 1;
            SelectedImageIndex = 1;
        }

        public override FolderTreeNodeType Type => FolderTreeNodeType.Database;

        public override void MouseClick()
        {
            fileExplorer.ShowDatabase();
        }
    }
}
