/*
 * Handles Enter, Escape and F2 on a Syncfusion GradientPanel that holds two buttons named
 * buttonAdv1 and buttonAdv2. Unless Shift is held or one of those buttons already has focus, Enter
 * and Escape send focus to a button when enough child controls are visible. F2 toggles the
 * selection in a focused TextBox, and all other keys go to the base handler.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Dialogs
{
  public class MyGradientPanel : GradientPanel
  {
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // keyData is matched on its name text, so a combination with a modifier such as Shift also
      // matches.
      if (keyData.ToString().Contains("Return"))
      {
        //ofset brania enterem w przyciski
        if (this.Controls["buttonAdv1"].Focused || this.Controls["buttonAdv2"].Focused)
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
        else
        if (keyData.ToString().Contains("Shift"))
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
        else
        {
          // With four or more visible child controls, focus moves to buttonAdv1 and an Enter
          // keystroke is queued so that button acts. Returning true then consumes the original
          // key. With fewer, the key falls through to the checks below.
          int counter = 0;
          foreach (Control item in this.Controls)
          {
            if (item.Visible)
            {
              counter++;
            }
          }

          if (counter >= 4)
          {
            this.Controls["buttonAdv1"].Focus();
            SendKeys.Send("{Enter}");

            return true;
          }
        }
      }

      if (keyData.ToString().Contains("Escape"))
      {
        //ofset escape'a na przyciski
        if (this.Controls["buttonAdv1"].Focused || this.Controls["buttonAdv2"].Focused)
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
        else
        if (keyData.ToString().Contains("Shift"))
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
        else
        {
          int counter = 0;
          foreach (Control item in this.Controls)
          {
            if (item.Visible)
            {
              counter++;
            }
          }

          // Escape needs exactly four visible controls, and it only focuses buttonAdv2 without
          // pressing it.
          if (counter == 4)
          {
            this.Controls["buttonAdv2"].Focus();

            return true;
          }
        }
      }

      // This is an exact match, so F2 with a modifier is not handled here.
      if (keyData == Keys.F2)
      {
        foreach (Control item in this.Controls)
        {
          if (item.Visible)
          {
            if (item.Focused)
            {
              if (item is TextBox)
              {
                // With nothing selected, the selection starts at 0 and spans the trimmed text's
                // length; otherwise the selection is cleared and the caret moves to the end.
                if (((TextBox)item).SelectionLength == 0)
                {
                  ((TextBox)item).SelectionStart = 0;
                  ((TextBox)item).SelectionLength = item.Text.Trim().Length;
                }
                else
                {
                  ((TextBox)item).SelectionLength = 0;
                  ((TextBox)item).SelectionStart = item.Text.Length;
                }
              }
            }
          }
        }
      }
      // F2 also reaches this line after toggling, so the key still gets base processing.
      return base.ProcessCmdKey(ref msg, keyData);
    }
  }
}
