/*
 * Converts an object value into its export string.
 */
namespace Eden.Src.Gui.Controls {
    public interface IExportable {
        string GetExportValue(object value);
    }
}
