/*
 * Hosts a CheckBox on a panel's toolbar, named from the panel name and the column mapping name,
 * and passes its events to the panel controller's algorithms. A click runs variant 13 and
 * validation runs the Cv variant 3 for this name. A check change or the F7 key registers the box
 * as a variable, then runs the algorithm by name with 5 or 4 respectively.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// CheckBox na pasku narzedzi
    /// </summary>
    public class MyToolStripCheckBox : ToolStripControlHost, IValueable
    {
        private MyControlPanel panel;

        public MyToolStripCheckBox(MyControlPanel panel, ColumnParams colPar)
            : base(new CheckBox())
        {
            this.panel = panel;

            AutoSize = false;
            Name = panel.Name + "_" + colPar.MappingName;
            // A width of zero or less falls back to 120, unscaled.
            Width = colPar.Width <= 0 ? 120 : colPar.Width;
            Text = colPar.Tekst;
            Font = new Font("Tahoma", 8.75F, FontStyle.Regular);

            CheckBoxControl.CheckedChanged += CheckBoxControl_CheckedChanged;
            CheckBoxControl.Click += CheckBoxControl_Click;
            CheckBoxControl.BackColor = Color.Transparent;
            Validated += MyToolStripCheckBox_Validated;
        }

        private void CheckBoxControl_Click(object sender, EventArgs e)
        {
            panel.ControlPanelController.RunAlgorAv(13);
        }

        private void CheckBoxControl_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void MyToolStripCheckBox_Validated(object sender, EventArgs e)
        {
            panel.ControlPanelController.RunAlgorCv(3, Name);
        }

        private void CheckBoxControl_CheckedChanged(object sender, EventArgs e)
        {
            // Registers a variable under Name with the box's Text as its value.
            panel.ControlPanelController.Algor.DodajZmienna(Name, Text);
            panel.ControlPanelController.Algor.RunAlgor(Name, 5);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key's string form is searched, so F7 with modifiers, for example "F7, Control",
            // also matches. Returning true marks the key as handled.
            if (keyData.ToString().Contains("F7")) {
                panel.ControlPanelController.Algor.DodajZmienna(Name, Text);
                panel.ControlPanelController.Algor.RunAlgor(Name, 4);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public CheckBox CheckBoxControl {
            get { return Control as CheckBox; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                panel = null;
            }
            base.Dispose(disposing);
        }
        #region IValueable
        object IValueable.Value {
            get { return CheckBoxControl.Checked; }
            set {
                bool bvalue;
                // Unparseable input leaves bvalue false, so anything other than a true string
                // unchecks the box; a null value throws on ToString.
                Boolean.TryParse(value.ToString(), out bvalue);
                CheckBoxControl.Checked = bvalue;
            }
        }
        #endregion
    }
}
