namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// panel_folder.type: how a record's folder path is made.
    /// </summary>
    public enum PathControllerType
    {
        /// <summary>path_current is the path, with the record's placeholders filled in.</summary>
        Path = 0,
        /// <summary>select_folder (and select_nazwa) are queries that return the path (and the name).</summary>
        Select = 1
    }
}
