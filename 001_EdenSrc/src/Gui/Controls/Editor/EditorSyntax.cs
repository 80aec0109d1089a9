/*
 * Wraps a syntax-highlighting edit control set up for HTML, turning bursts of typing into one
 * ContentChanged event after a 250 ms pause and mapping function keys to the panel controller's
 * edit commands.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Utils;
using Eden.Src.Utils.Controller;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Enums;

namespace Eden.Src.Gui.Controls.Editor
{
  public class EditorSyntax : EditControl
  {
    private readonly Editor editor;

    public event Action ContentChanged;
    public ControlPanelController Controller { get { return editor.ControlPanel.ControlPanelController; } }

    private readonly Timer timer = new Timer();

    public EditorSyntax(Editor editor)
    {
      this.editor = editor;
      TextChanged += EditorSyntax_TextChanged;
      SaveOnClose = false;
      ContextMenuEnabled = false;
      timer.Tick += Timer_Tick;
      ApplyConfiguration(KnownLanguages.HTML);
    }

    /// <summary>
    /// F2 begins editing and selects all text, and F10 or Escape cancels the edit. F12 saves and
    /// then still passes the key on to the base control.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == Keys.F2)
      {
        Controller.BeginEdit();
        SelectAll();
        return true;
      }
      if (keyData == Keys.F10 || keyData == Keys.Escape)
      {
        Controller.CancelEdit();
        return true;
      }
      if (keyData == Keys.F12)
      {
        Controller.Save(this);
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
      if (ContentChanged != null)
      {
        // When called off the panel's UI thread, the tick is replayed there through Invoke before
        // ContentChanged is raised.
        if (editor.ControlPanel.InvokeRequired)
        {
          editor.ControlPanel.Invoke(new MethodInvoker(() =>
          {
            Timer_Tick(sender, e);
          }));
          return;
        }
        ContentChanged();
        timer.Stop();
      }
    }

    /// <summary>
    /// Restarts the timer on every change, so ContentChanged fires only once the text has been
    /// still for 250 ms; keys at 0, 100 and 200 ms fire it once, near 450 ms.
    /// </summary>
    private void EditorSyntax_TextChanged(object sender, EventArgs e)
    {
      timer.Stop();
      timer.Interval = 250;
      timer.Start();
    }
  }
}
