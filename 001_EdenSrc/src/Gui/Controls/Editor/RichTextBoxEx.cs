using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// The rich text box of the RTF editor and of the report spool: RichTextBoxD (rtfImage, the
    /// RichEdit 5.0 window class) with the file it edits and its open find/replace window.
    /// </summary>
    public class RichTextBoxEx : RichTextBoxD
    {
        /// <summary>File shown in this editor ("" for a new text).</summary>
        public string FileName = string.Empty;

        /// <summary>The find/replace window opened for this editor, closed with it.</summary>
        public Form ReplaceForm;
    }
}
