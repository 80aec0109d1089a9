/*
 * Members take implicit values 0 to 6 in the order declared, so reordering them changes those
 * values.
 */
namespace Eden.Src.Gui.Controls.Calendar {
    public enum AnimeType {
        None,
        Left,
        Right,
        Up,
        Down,
        In,
        Out
    }
}
