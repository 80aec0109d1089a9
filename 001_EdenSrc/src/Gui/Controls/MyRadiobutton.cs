/*
 * A radio button that records the checked button in its parent's Tag and tells the parent
 * MyGroupBox whenever the selection changes. Mouse clicks and navigation keys only change the
 * check state when there is no owning panel or its controller is in edit mode. F2, F10 and F12
 * start, cancel or save an edit through that controller. Several members cast Parent to
 * MyGroupBox, so the button must sit inside one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public sealed class MyRadiobutton : RadioButton, IEdenControl
    {
        private readonly object value;
        public object Value
        {
            get { return value; }
        }

        public MyRadiobutton(ColumnParams par, IEdenControl parent)
        {
            Parent = (Control)parent;
            Name = par.MappingName;
            Text = par.Tekst;
            Location = new Point((int)par.X, (int)par.Y);
            Size = new Size((int)par.Width, (int)par.Height);
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.Transparent;
            this.Font = DalvofenPar.EdenFont;
            CheckedChanged += MyRadiobuttonCheckedChanged;
            // The first button built for a parent, or one already checked, becomes the parent's
            // Tag, so the Tag holds a selection before any click.
            if (Checked || Parent.Tag == null)
            {
                Parent.Tag = this;
            }
        }

        /// <summary>
        /// No Parent is set here, yet the CheckedChanged handler casts Parent, so the button must
        /// be placed in a MyGroupBox before its state changes.
        /// </summary>
        public MyRadiobutton(object value)
        {
            this.value = value;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.Transparent;
            this.Font = DalvofenPar.EdenFont;
            CheckedChanged += MyRadiobuttonCheckedChanged;
        }

        void MyRadiobuttonCheckedChanged(object sender, EventArgs e)
        {
            // The Tag is updated before NotifyChanged, so the group box already sees the new
            // selection when notified.
            Parent.Tag = sender;
            ((MyGroupBox)Parent).NotifyChanged();
        }

        protected override void WndProc(ref Message m)
        {
            // Left-button down and double-click messages reach the base handler only when there is
            // no panel or it is in edit mode. Otherwise they are dropped, so the check state stays
            // put, but the button still takes focus.
            if (m.Msg == 0x201 || m.Msg == 0x203)
            {

                if (Panel == null || Panel.ControlPanelController.IsEdit)
                    base.WndProc(ref m);

                if (!Focused)
                    Focus();
                return;

            }

            base.WndProc(ref m);

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Panel == null)
            {
                // Without a panel, arrow keys and Space are reported as handled so they never move
                // or toggle the check.
                if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Right || keyData == Keys.Space)
                    return true;
            }
            else
            {
                if (keyData == Keys.F2)
                {
                    Panel.ControlPanelController.BeginEdit();
                    return true;
                }
                if (keyData == Keys.F10)
                {
                    Panel.ControlPanelController.CancelEdit();
                    return true;
                }
                if (keyData == Keys.F12)
                {
                    ((MyGroupBox) Parent).Panel.Validate();
                    object p = (object) Parent;
                    Panel.ControlPanelController.Save(p);
                    return true;
                }

                // Outside edit mode the same navigation keys are swallowed, which keeps the
                // selection fixed.
                if (!Panel.ControlPanelController.IsEdit)
                    if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Right || keyData == Keys.Space)
                        return true;

            }

            return base.ProcessCmdKey(ref msg, keyData);


        }

        private MyControlPanel Panel
        {
            get { return ((MyGroupBox)Parent).Panel; }
        }


        public void AddChild(IEdenControl child, int tryb)
        {
            
        }

        public MyForm MyForm
        {
            get
            {
                MyForm f = FindForm() as MyForm;
                // When the button is not on a MyForm, the last opened form is returned instead, so
                // OpenedForms must not be empty.
                return f == null ? MyForm.OpenedForms[MyForm.OpenedForms.Count - 1] : f;
            }
        }

        string IEdenControl.Name
        {
            get { return Name; }
            set { Name = value; }
        }
        bool IEdenControl.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
        bool IEdenControl.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }
    }
}
