/*
 * Values start at 1, so zero, the default, names no member.
 */
namespace Eden.Src.Algors {
    public enum PageOrientation : int {
        Vertical = 1,
        Horizontal = 2,
    }
}
