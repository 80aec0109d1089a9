namespace Eden.Src.Gui.Folder
{
    /// <summary>What a file explorer's list shows: a disk folder, or files kept in the database.</summary>
    public enum MyListViewType
    {
        HardDrive = 0,
        Database = 1
    }

    /// <summary>The kind of one entry of the list.</summary>
    public enum MyListViewItemType
    {
        File = 0,
        Directory = 1,
        Database = 2
    }
}
