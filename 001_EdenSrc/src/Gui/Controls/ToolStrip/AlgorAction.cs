namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// Routine numbers that tool strip items run in the panel's script for their own name.
    /// </summary>
    public static class AlgorAction
    {
        /// <summary>
        /// Routine 5: the item's value was changed or committed (text typed, box checked, date
        /// picked), the same number the other tool strip items run.
        /// </summary>
        public const int BlurControl = 5;
    }
}
