namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// var_ctrl of a splitter (a7): the side it docks to; any other value fills. click_par holds
    /// its position or size.
    /// </summary>
    public enum MySplitterType
    {
        Left = 1,
        Top = 2,
        Right = 3,
        Bottom = 4
    }
}
