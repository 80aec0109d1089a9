/*
 * Only None (0) is defined, which equals the default.
 */
namespace Eden.Src.Gui {
    public enum PanelVarViewType {
        None = 0
    }
}
