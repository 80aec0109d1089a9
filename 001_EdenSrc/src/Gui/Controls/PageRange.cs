/*
 * A flags enum where All is 0, so HasFlag(All) is true for every value.
 */
using System;

namespace Eden.Src.Gui.Controls {
    [Flags]
    public enum PageRange {
        All = 0,
        First = 1,
        Last = 2,
        Even = 8,
        Odd = 16,
        Current = 32,
        FromTo = 4
    }
}
