/*
 * Four calendar levels, explicitly numbered 0 to 3.
 */
namespace Eden.Src.Gui.Controls.Calendar {
    public enum CalendarType {
        Month = 0,
        Year = 1,
        Decade = 2,
        Century = 3
    }
}
