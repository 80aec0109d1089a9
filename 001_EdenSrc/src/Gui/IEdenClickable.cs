/*
 * Exposes a click function name and parameter along with the related control, panel, split
 * container and ControlParams.
 */
using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui {
    public interface IEdenClickable {
        string ClickFun { get; }
        string ClickPar { get; }
        MyControl MyControl { get; }
        MyControlPanel MyControlPanel { get; }
        MySplitContainer MySplitContainer { get; }
        ControlParams ControlParams { get; }
    }
}
