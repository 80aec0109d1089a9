/*
 * Renders the editor's HTML source as a live preview, reloading the page whenever the source
 * editor reports a settled change and hiding script errors raised by the shown page.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Editor
{
  public class EditorPreview : WebBrowser
  {
    private readonly EditorSyntax editorSyntax;

    public EditorPreview(Editor editor)
    {
      ScriptErrorsSuppressed = false;
      DocumentCompleted += Preview_DocumentCompleted;
      editorSyntax = editor.EditorSyntax;
      editorSyntax.ContentChanged += SyntaxEditor_ContentChanged;
    }

    public void Refresh() { DocumentText = editorSyntax.Text; }

    private void SyntaxEditor_ContentChanged()
    {
      DocumentText = editorSyntax.Text;
    }

    private void Preview_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
    {
      // Each load brings a new document window, so the error handler is attached again after every
      // load; marking errors handled keeps script error dialogs from appearing.
      Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
    }

    void Window_Error(object sender, HtmlElementErrorEventArgs e)
    {
      e.Handled = true;
    }
  }
}
