namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Routine numbers (the N of a script's method AN) that the host runs at fixed moments of a
    /// panel's or tab's life. The same numbers are used literally elsewhere: a panel's script
    /// runs A00 when the panel is built (MyControlPanel), A01 when its window is shown again
    /// (EdenControlsEventMethods.NavigationAndPanelCommands), column scripts run 2 and then 3
    /// around saving a field (MyGridDataBoundGrid.ContextMenuAndExport).
    /// </summary>
    public static class MyControlAlgorSec
    {
        /// <summary>A00 of the tab's script before a new tab opens; a false "result" cancels it.</summary>
        public const int OpenTab_nowa_zakladka = 0;
        /// <summary>A01 once the panel is shown.</summary>
        public const int OnVisible = 1;
        /// <summary>A02 when the record view of the top grid is entered.</summary>
        public const int OnEnterRecordView = 2;
        /// <summary>Column routine 2 before a field's value is saved.</summary>
        public const int OnBeforeSave = 2;
        /// <summary>Column routine 3 after a field's value is saved.</summary>
        public const int OnAfterSave = 3;
    }
}
