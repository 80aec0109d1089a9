/*
 * Shows a hidden HH:mm spinner on the form just below a MyTextBox and writes the chosen time into
 * that box's first child control. Init attaches and places the picker, sets the form's
 * NoValidMyControl and the box's IsInside flags, then shows and focuses it. Enter commits the
 * picker's value, while Escape or F10 write back the box's own text, leaving it unchanged. Both go
 * through SaveTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Edit
{
	public class MyTimePicker : DateTimePicker
	{
	    private MyTextBox myTextBox;

		#region Kontruktor
		public MyTimePicker()
		{
			Visible = false;
			Width = 80;
			Format = DateTimePickerFormat.Time;
			CustomFormat = "HH:mm";
			Format = DateTimePickerFormat.Custom;
			ShowUpDown = true;
			CalendarForeColor = Color.Navy;
            DropDown +=new EventHandler(MyTimePicker_DropDown);
            MouseDown +=new MouseEventHandler(MyTimePicker_MouseDown);
            this.Validating +=new System.ComponentModel.CancelEventHandler(MyTimePicker_Validating);
		}
		#endregion

		#region Obliczenie wspó³rzêdnych po³o¿enia MyTimePicker-a

		/// <summary>
		/// Turns a point relative to c into form coordinates by adding each ancestor's Left and Top
		/// up to a MyForm, plus 2,20 for each MyControl passed; c must lie inside a MyForm.
		/// </summary>
		private Point MyPoint(Control c , Point point)
		{
			if (c is MyControl)
			{
				point.X += 2;
				point.Y += 20;
			}
			// The picker stays 6 pixels inside the right edge and flips above when its bottom
			// would pass Height minus 22. For example, X 450 and Width 80 on a 500-wide form give
			// X 414.
			if (c is MyForm)
			{
				if(point.X + Width > c.Width - 6)
				{
					point.X = c.Width - Width - 6;
				}
				if (point.Y + Height > c.Height - 22)
				{
					point.Y = point.Y - Height - 22;
				}
				return point;
			}
			point.X += c.Left;
			point.Y += c.Top;
			return MyPoint(c.Parent, point);
		}
		#endregion

		#region InicjalizacjaMyTimePickera
		public void Init(MyTextBox myTextBox)
		{
			if (Parent == null) myTextBox.MyForm.Controls.Add(this);
			Location = MyPoint(myTextBox.Controls[0], new Point(0, myTextBox.Height));
			this.myTextBox = myTextBox;
		    this.myTextBox.MyForm.NoValidMyControl = true;
            this.myTextBox.IsInside = true;
            DateTime date;
		    // The text is copied only when it parses as a date, so an empty or invalid box keeps
		    // the picker's previous value.
		    if (DateTime.TryParse(this.myTextBox.Controls[0].Text, out date))
            {
                Text = this.myTextBox.Controls[0].Text;
            }
            Visible = true;
			BringToFront();
			Focus();
		}
		#endregion

		#region OvertideProcessCmdKey
		/// <summary>
		/// Przechwytywanie i interpretuje przyciski
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
            // Matching the key name also catches combinations such as Shift+Return; returning true
            // keeps the key from the base control.
            if (keyData.ToString().Contains("Return"))
            {
                SaveTime (Text);
                return true;
            }
            if (keyData.ToString().Contains("Escape") || keyData.ToString().Contains("F10")) 
            {
                SaveTime (myTextBox.Controls[0].Text);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
		}
        #endregion
        #region Zdarzenia
        private void MyTimePicker_DropDown(object sender, EventArgs e)
        {
            SaveTime(this.Text);
        }
        private void MyTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// If focus moved anywhere other than the box's child control, validation is cancelled so
        /// focus stays here. Otherwise the picker hides, but only while IsInside is still set, and
        /// SaveTime has already cleared it.
        /// </summary>
        private void MyTimePicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IntPtr focusWindow = Utils.NativeMethods.GetFocus();
            if (focusWindow != IntPtr.Zero)//wesz³o w inn¹ kontrolkê
            {	
                Control focusControl;
                focusControl = Control.FromHandle(focusWindow);
                if (focusControl != myTextBox.Controls[0])
                {
                    myTextBox.IsInside = true;
                    e.Cancel = true;
                    return;
                }
            }
            if (myTextBox.IsInside)
            {
                myTextBox.IsInside = false;
                Visible = false;
                myTextBox.MyForm.NoValidMyControl = false;
            }


        }
        #endregion
        #region Funkcje

        private void SaveTime(string time)
        {
            myTextBox.IsInside = false;
            myTextBox.Controls[0].Focus();
        
            // The text is written and fully selected only once focus really reached the box. If
            // focusing fails, IsInside is cleared but the picker stays visible.
            if (myTextBox.Controls[0].Focused)
            {
                myTextBox.Controls[0].Text = time;
                (myTextBox.Controls[0] as TextBox).SelectionStart = 0;
                (myTextBox.Controls[0] as TextBox).SelectionLength = time.Length;
                Visible = false;
                myTextBox.MyForm.NoValidMyControl = false;
            }
        }
        #endregion
    } // *** eof class MyTimePicker ***
} // *** eof namespace Eden.Src.Gui.Controls.Edit ***
