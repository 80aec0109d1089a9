/*
 * Flags that combine Vertical, DisableAv35 and ReverseSplitter, with None as 0.
 */
using System;

namespace Eden.Src.Gui {
    [Flags]
    public enum PanelVarCtrlType {
        None = 0,
        Vertical = 1,
        DisableAv35 = 2,
        ReverseSplitter = 4
    }
}
