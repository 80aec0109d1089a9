namespace Eden.Src.Gui.Controls
{
    /// <summary>var_ctrl codes that the report printer looks for.</summary>
    public enum DatafieldType : short
    {
        /// <summary>A toolbar button that runs the report through the master panel's script.</summary>
        Btn3 = 3,

        /// <summary>A text box that a report script put on the selection panel (SelTextBox).</summary>
        MyTextBox = 301
    }
}
