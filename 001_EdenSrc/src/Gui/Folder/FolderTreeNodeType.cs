/*
 * Node kinds Folder, File and Database, implicit values 0 to 2.
 */
namespace Eden.Src.Gui.Folder {
    public enum FolderTreeNodeType {
        Folder,
        File,
        Database
    }
}
