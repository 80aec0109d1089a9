namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Read-only rich text pane of the report window: a rich text box on the RichEdit 5.0 window
    /// class (msftedit.dll), which RichTextBoxD sets up.
    /// </summary>
    public class RichEdit50 : RichTextBoxD
    {
    }
}
