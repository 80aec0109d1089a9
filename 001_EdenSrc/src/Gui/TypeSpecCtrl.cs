namespace Eden.Src.Gui
{
    /// <summary>
    /// var_ctrl values (a7) that pick a special button for a class-1 control on a toolstrip;
    /// any other value makes a plain MyToolButton.
    /// </summary>
    public static class TypeSpecCtrl
    {
        /// <summary>A drop-down button (MyToolStripDropButton).</summary>
        public const short DropDownType = 1;

        /// <summary>The report grid button (MyRapGridToolButton).</summary>
        public const short GridRaportType = 2;
    }
}
