/*
 * Base control contract: name, text, enabled and visible state, owning form, and AddChild with a
 * tryb int.
 */
using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui {
    public interface IEdenControl {
        void AddChild(IEdenControl child, int tryb);
        string Name { get; set; }
        MyForm MyForm { get; }
        string Text { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
    }
}
