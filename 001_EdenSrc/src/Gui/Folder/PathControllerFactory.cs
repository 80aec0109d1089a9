namespace Eden.Src.Gui.Folder
{
    public static class PathControllerFactory
    {
        /// <summary>An unknown type number falls back to the plain path.</summary>
        public static IPathController Create(PathControllerType type, FolderController folderController)
        {
            return new PathController(folderController, type == PathControllerType.Select);
        }
    }
}
