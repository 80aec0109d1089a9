using Eden.Src.AlgorEngine;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Member of MyTabControlAdv its own file calls (this.IsEditTabControl()).
    /// </summary>
    public static class MyTabControlAdvExtensions
    {
        /// <summary>
        /// True when a panel of the form (or of the moving window) holding this tab control is
        /// being edited; the check of EdenControlsEventMethods.IsEditTabControl.
        /// </summary>
        public static bool IsEditTabControl(this MyTabControlAdv tabControl)
        {
            return EdenControlsEventMethods.IsEditTabControl(tabControl);
        }
    }
}
