/*
 * Three connection states, with Mapping at 0 as the default.
 */
namespace Eden.Src.Gui.Folder {
    public enum FolderConnectionType {
        Mapping,
        Connected,
        Failed
    }
}
