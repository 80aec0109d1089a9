namespace Eden.Src.Gui.Constant
{
    /// <summary>The kind of a message box, which picks its icon (Messages.ShowMessage).</summary>
    public enum MessageType
    {
        /// <summary>The icon follows from the buttons, as for any message.</summary>
        Message,
        Information
    }
}
