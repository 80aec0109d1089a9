/*
 * Shows HTML in a modal, always-on-top tool window filled by a WebBrowser, which Enter or Space
 * closes. ShowHtml keeps the form and browser in static fields so the key handler can reach the
 * open form, and it disposes the form once ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
  public static class MessageHtml
  {
    static Form form;

    static WebBrowser wb;

    /// <summary>
    /// Wyswietla okno z podanym tekstem
    /// </summary>
    public static void ShowHtml(int width, int height, string tytul, string textHtml, string documentText="")
    {
      // Center tags are rewritten as divs centred by CSS before the text is placed in the page.
      textHtml = textHtml.Replace("</center>", "</div>");
      textHtml = textHtml.Replace("<center>", "<div style='text-align: center;'>");

      Size size;
      // A height of 0 means a fixed height of 120 pixels; the width is always used as given.
      if (height != 0)
      {
        size = new Size(width, height);
      }
      else
      {
        size = new Size(width, 120);
      }

      form = new Form();
      form.SuspendLayout();

      wb = new WebBrowser();
      wb.PreviewKeyDown += Wb_PreviewKeyDown;
      wb.Dock = DockStyle.Fill;
      wb.Name = "wb";
      // With an empty documentText, textHtml is wrapped in a beige page; otherwise documentText is
      // shown as it is and textHtml is not used.
      if (documentText == "")
      {
        wb.DocumentText = $@"
                    <!DOCTYPE html>
                    <html>
                        <body style='background-color: Beige; margin: 1rem;'>
                            {textHtml}
                        </body>
                    </html>
                ";
      }
      else
      {
        wb.DocumentText = documentText;
      }
      form.Size = size;
      form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      form.StartPosition = FormStartPosition.CenterScreen;
      form.Text = tytul;

      form.Controls.Add(wb);

      form.ResumeLayout(false);
      form.PerformLayout();
      form.TopMost = true;
      form.ShowDialog();
      form.Dispose();
    }

    private static void Wb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
      {
        form.Close();
      }
    }
  }
}
