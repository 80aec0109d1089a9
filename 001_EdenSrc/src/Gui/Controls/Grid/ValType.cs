namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// How a failed check of a column (a2.val_type) acts: Error and Blockade keep the user in the
    /// cell (unless the form takes invalid values); any other value only warns.
    /// </summary>
    public enum ValType : short
    {
        Error = 2,
        Blockade = 3
    }
}
