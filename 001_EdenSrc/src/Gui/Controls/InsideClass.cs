/*
 * Seven inner control kinds, numbered 0 to 6 as ints.
 */
namespace Eden.Src.Gui.Controls {
    public enum InsideClass : int {
        textBox = 0,
        numBox = 1,
        maskBox = 2,
        checkBox = 3,
        dateBox = 4,
        timeBox = 5,
        listBox = 6
    }
}
