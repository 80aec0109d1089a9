/*
 * A filter text box for a control panel's tool strip, bound to one column's ColumnParams. Each
 * settled text change feeds the text into the panel's algorithm engine as a variable named after
 * the box, runs that engine with code 5 and saves the text in the form's view. Keys are handled in
 * ProcessCmdKey: outside edit mode they move between records or enter the grid, and for VarCtrl 5
 * columns they run lookup codes 21 to 23 and then clear the box. Admins can right-click the box to
 * record a permission entry for it.
 */
using System;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripTextBox : MyToolStripDelayTextBox, IValueable
    {
        /// <summary>
        /// Owning panel, released in Dispose.
        /// </summary>
        private MyControlPanel panel;
        private ColumnParams cp;


        /// <summary>
        /// While set, ProcessCmdKey swallows every key; it is raised only around the
        /// Application.DoEvents call in the Enter branch.
        /// </summary>
        private bool keyEmpty;

        public MyToolStripTextBox(MyControlPanel panel, ColumnParams colPar)
        {
            this.panel = panel;
            cp = colPar;
            ToolTipText = colPar.Hint;
            BorderStyle = BorderStyle.FixedSingle;
            AutoSize = false;
            // The name joins the panel name and the mapping name with an underscore, e.g. panel
            // "pnlA" and column "nip" give "pnlA_nip"; the Enter branch strips the prefix off
            // again.
            Name = panel.Name + "_" + colPar.MappingName;
            // Widths of zero or less fall back to 120.
            Width = colPar.Width <= 0 ? 120 : colPar.Width;
            Text = "";
            // TextChangedWaitForDelay comes from MyToolStripDelayTextBox and drives the algorithm
            // run and view save below.
            TextChangedWaitForDelay += new EventHandler(MyToolStripTextBox_TextChanged);
            Validated += MyToolStripTextBox_Validated;
            // The handler detaches itself, so focus is taken only once, when the next builder pass
            // completes.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
            if (UserDataProvider.IsAdmin)
            {
                MouseUp += MyToolStripTextBox_MouseUp;
            }
        }

        /// <summary>Keeps its fixed width when its strip is laid out, as MyToolText does.</summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }

        void MyToolStripTextBox_Validated(object sender, EventArgs e)
        {

      
        }

        /// <summary>
        /// A right-click with a permission group set adds an entry for this box's name and text;
        /// with no group it just shows the box name.
        /// </summary>
        void MyToolStripTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
                {
                    PermissionsHelper.UprawnieniaAdd(Name, Text);
                }
                else
                {
                    Messages.ShowMessage(Name, "Komunikat");
                }
            }
        }

        void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            this.Focus();
        }

        /// <summary>
        /// The variable is registered before RunAlgor so the code-5 run sees the current text; the
        /// view key is the name with a colon in front, e.g. ":pnlA_nip".
        /// </summary>
        private void MyToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
            panel.ControlPanelController.Algor.RunAlgor(this.Name, 5);

            if (panel != null) panel.MyForm.SaveView(":" + this.Name, this.Text);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys dispatched while the Enter branch pumps messages through DoEvents are discarded
            // rather than handled a second time.
            if (keyEmpty)
            {
                return true;
            }

            // Escape outside edit mode: a panel with EscPanel false stays open, and a panel with
            // no MyControl closes its tab; otherwise Escape goes on to the later checks.
            if (keyData == Keys.Escape && !panel.ControlPanelController.IsEdit) // zamknij
            {
                if (!panel.EscPanel) // zablokuj zamkniecie
                {
                    return true;
                }

                if (panel.MyControl == null)
                {
                    EdenControlsEventMethods.CloseTab(panel.MyForm, string.Empty);
                    return true;
                }
            }

            // Enter ends here, except for a VarCtrl == 5 column outside edit mode, which is
            // handled by the lookup branch further down.
            if ((keyData == Keys.Return || keyData == Keys.LButton)
                && !(cp.VarCtrl == 5 && panel != null && !panel.ControlPanelController.IsEdit))
            {
                // Recovers the column mapping name from the box name and runs click code 3 for it.
                string s = Name.Replace(panel.Name + "_", "");
                panel.ControlPanelController.RunAlgorCv(3, s); // uruchom algor klikniecia dla kolumny
                this.keyEmpty = true;
                Application.DoEvents();
                this.keyEmpty = false;
                return true;
            }

            // Matched on the key's text, so combinations such as Shift+F7 match too; F7 registers
            // the text and runs code 4.
            if (keyData.ToString().Contains("F7"))
            {
                panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                panel.ControlPanelController.Algor.RunAlgor(Name, 4);
                return true;
            }

            // Also matched on the key's text, so F8 with modifiers empties the box as well.
            if (keyData.ToString().Contains("F8"))
            {
                Text = string.Empty;
                return true;
            }

            // Alt+O inserts ó at the caret, or Ó with Shift, replacing any selection.
            if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.O) == Keys.O)
            {
                if ((keyData & Keys.Shift) == Keys.Shift) // duże Ó
                {
                    SendText("Ó");
                }
                else
                {
                    SendText("ó");
                }
                return true;
            }

            // The keys below act only outside edit mode.
            if (panel != null && !panel.ControlPanelController.IsEdit)
            {
                if (keyData == Keys.Down) // nastepny rekord
                {
                    panel.ControlPanelController.NextRecord();
                    return true;
                }
                if (keyData == Keys.Up) // poprzedni rekord
                {
                    panel.ControlPanelController.PrevRecord();
                    return true;
                }

                // F3 and F2 hand over to the panel's own PrzepiszKropki and SetGridFocus(false).
                if (keyData == Keys.F3) // przepisz dane z gory
                {
                    panel.PrzepiszKropki();
                    return true;
                }

                if (keyData == Keys.F2) // wejdz w tabele
                {
                    panel.SetGridFocus(false);
                    return true;
                }

                // For lookup columns, Enter runs panel-level code 21, numpad plus runs code 22 and
                // numpad minus runs code 23; each first registers the text and then clears the
                // box.
                if (cp.VarCtrl == 5)
                {
                    if (keyData == Keys.Return || keyData == Keys.LButton)
                    {  //  enter znaleziono wpisa
                        panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                        panel.ControlPanelController.Algor.RunAlgor(panel.Name, 21);
                        Text = string.Empty;
                        return true;
                    }
                }

                if (cp.VarCtrl == 5 && keyData == Keys.Add) //  (+) sprawdz nowy wykorzystaj istniejacego
                {
                    panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                    panel.ControlPanelController.Algor.RunAlgor(panel.Name, 22);
                    Text = string.Empty;
                    return true;
                }
                if (cp.VarCtrl == 5 && keyData == Keys.Subtract) //  (-) sprawdz obcego
                {
                    panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                    panel.ControlPanelController.Algor.RunAlgor(panel.Name, 23);
                    Text = string.Empty;
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Replaces the selection with s, or inserts s at the caret, and puts the caret after it.
        /// For example, "abcd" with the caret at 2 and no selection gives "abócd" with the caret at
        /// 3; with "bc" selected from 1 it gives "aód" with the caret at 2.
        /// </summary>
        private void SendText(string s)
        {
            int pos = TextBox.SelectionStart;
            int length = TextBox.SelectionLength;
            if (length == 0)
            {
                if (pos == 0)
                {
                    TextBox.Text = s + TextBox.Text;
                    // The caret moves forward by one, which lands it after s only when s is one
                    // character; both callers pass one.
                    TextBox.SelectionStart = pos + 1;
                    return;
                }
                else if (pos == TextBox.Text.Length)
                {
                    TextBox.Text = TextBox.Text + s; ;
                    TextBox.SelectionStart = pos + 1;
                    return;
                }
                var newText = TextBox.Text.Substring(0, pos);
                newText += s;
                newText += TextBox.Text.Substring(pos);
                TextBox.Text = newText;
                TextBox.SelectionStart = pos + 1;
            }
            else
            {
                if (pos == 0)
                {
                    // With a selection starting at 0, the selected prefix is dropped and s takes
                    // its place.
                    TextBox.Text = s + TextBox.Text.Substring(length);

                }
                else
                {
                    var newText = TextBox.Text.Substring(0, pos);
                    newText += s;
                    newText += TextBox.Text.Substring(pos + length);
                    TextBox.Text = newText;

                }
                TextBox.SelectionStart = pos + 1;

            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.panel = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads and writes Text; setting it needs a non-null value, whose ToString becomes the
        /// text.
        /// </summary>
        object IValueable.Value
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value.ToString();
            }
        }

    }
}
