/*
 * Minimal renderer contract: send text, select all.
 */
namespace Eden.Src.Gui.Controls.Grid {
    public interface IMyGridRenderer {
        void SendText(string s);
        void SelectAll();
    }
}
