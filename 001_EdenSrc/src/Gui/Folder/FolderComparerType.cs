/*
 * Four comparison keys, Name, Date, Type and Size, numbered 0 to 3.
 */
namespace Eden.Src.Gui.Folder {
    public enum FolderComparerType {
        Name,
        Date,
        Type,
        Size
    }
}
