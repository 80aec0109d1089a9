using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// The form's drop-down list (MyForm.MyListBox) shown under a text MyTextBox that has a
    /// cb_select list: F4 opens it, Enter or a double click writes the chosen value into the
    /// text box, Escape closes it.
    /// </summary>
    public class MyListBox : ListBox
    {
        private MyTextBox myTextBox;

        public MyListBox()
        {
            Visible = false;
            IntegralHeight = false;
            DisplayMember = "Value";
            DoubleClick += (s, e) => Choose();
            LostFocus += (s, e) => Close();
        }

        public void Init(MyTextBox myTextBox)
        {
            this.myTextBox = myTextBox;
            Form form = myTextBox.FindForm();
            if (form == null) return;
            if (Parent != form) form.Controls.Add(this);
            Items.Clear();
            foreach (KeyValuePair<string, string> item in myTextBox.ComboItems)
            {
                Items.Add(item);
                if (item.Key == myTextBox.Controls[0].Text) SelectedIndex = Items.Count - 1;
            }
            Width = Math.Max(myTextBox.Width, 120);
            Height = Math.Min(Items.Count, 12) * ItemHeight + 4;
            Point point = form.PointToClient(myTextBox.Controls[0].PointToScreen(new Point(0, myTextBox.Height)));
            if (point.Y + Height > form.ClientSize.Height) point.Y = Math.Max(0, point.Y - Height - myTextBox.Height);
            Location = point;
            if (myTextBox.MyForm != null) myTextBox.MyForm.NoValidMyControl = true;
            myTextBox.IsInside = true;
            Visible = true;
            BringToFront();
            Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                Choose();
                return true;
            }
            if (keyData == Keys.Escape || keyData == Keys.F10)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Choose()
        {
            if (myTextBox != null && SelectedItem is KeyValuePair<string, string> item)
            {
                myTextBox.Controls[0].Text = item.Key;
            }
            Close();
        }

        private void Close()
        {
            if (!Visible) return;
            Visible = false;
            if (myTextBox == null) return;
            myTextBox.IsInside = false;
            if (myTextBox.MyForm != null) myTextBox.MyForm.NoValidMyControl = false;
            myTextBox.Controls[0].Focus();
        }
    }
}
