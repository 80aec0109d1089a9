namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Named routine numbers of a panel's script (see MyControlAlgorSec).
    /// </summary>
    public static class MyConstantsHelper
    {
        public enum MyControlAlgorsFlags
        {
            /// <summary>A01: run once a child window's panel has loaded its rows and is shown,
            /// as EdenControlsEventMethods.NavigationAndPanelCommands does with the literal 1.</summary>
            AfterLoadedData = 1
        }
    }
}
