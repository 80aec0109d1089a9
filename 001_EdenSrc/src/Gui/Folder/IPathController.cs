namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Works out the folder path and the folder name of a panel's current record from the
    /// settings that FolderController read from panel_folder.
    /// </summary>
    public interface IPathController
    {
        string GetPath(bool calcParams);

        string GetName(bool calcParams);
    }
}
