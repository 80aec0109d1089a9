/*
 * Implicit values are Off=0, Sufler=1 and On=2, so the default is Off.
 */
namespace Eden.Src.Gui.Controls {
    public enum DtValidacja {
        Off,
        Sufler,
        On
    }
}
