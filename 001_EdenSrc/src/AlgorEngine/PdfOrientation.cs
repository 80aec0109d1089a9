/*
 * Page orientation options for PDF output, explicitly numbered 0 to 2.
 */
namespace Eden.Src.AlgorEngine {
    public enum PdfOrientation {
        Portrait = 0,
        Landscape = 1,
        Automatically = 2
    }
}
