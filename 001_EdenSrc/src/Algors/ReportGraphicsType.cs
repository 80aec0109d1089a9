/*
 * Starts at 1, so a default-initialised value matches neither member.
 */
namespace Eden.Src.Algors {
    public enum ReportGraphicsType : int {
        RtfType = 1,
        ImageType = 2,
    }
}
