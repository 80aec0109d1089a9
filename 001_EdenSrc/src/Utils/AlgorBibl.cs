namespace Eden.Src.Utils
{
    /// <summary>
    /// Library of the panel events (the AV routines A + number of a panel's script) that the host
    /// runs by name through ControlPanelController.RunAlgorAv.
    /// </summary>
    public static class AlgorBibl
    {
        /// <summary>
        /// Numbers of the named panel events. The numbers are not written down anywhere: they are
        /// taken from the scripts' routines that match each event (A14 "wyjście", A19 copying
        /// edited field values, A30 saving the toolbar values to the view before the detail tab,
        /// A35 setting the current cell once the tab is open) and from the numbers the host uses
        /// for other events (3-13, 15-18, 20, 26-29, 31-34, 37, 38, 100), which these must not
        /// repeat.
        /// </summary>
        public static class AlgorList
        {
            /// <summary>Before a panel closes; "result" set to false by the script vetoes it.</summary>
            public const int BeforeClose = 14;
            /// <summary>After the edited unbound fields (VarCtrl above 100) of a panel are left.</summary>
            public const int VfyLeave = 19;
            /// <summary>Before the detail tab of the current record opens; "result" false vetoes it.</summary>
            public const int BeforeOpenTab = 30;
            /// <summary>After a tab page's panel has been opened.</summary>
            public const int AfterOpen = 35;
        }
    }
}
