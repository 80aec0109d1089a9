/*
 * Scale states 0 to 7, so RemoteScale, not UnKnown, is the default.
 */
namespace Eden.Src.Gui.Controls.Weight {
    public enum UniwagWeightState {
        RemoteScale = 0,
        Tilt = 1,
        Overload = 2,
        Underload = 3,
        Stable = 4,
        UnStable = 5,
        Zero = 6,
        UnKnown = 7
    }
}
