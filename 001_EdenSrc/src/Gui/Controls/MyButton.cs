/*
 * Builds a Syncfusion ButtonAdv from a ControlParams description. The constructor sets the name,
 * text, position, size and click routing from it, then reads font size, text color and alignment
 * from the comma-separated Opis string. When a parent is passed, it looks up the enclosing
 * MyControlPanel, MyControl and MySplitContainer through DalvofenBuilder.FindTopControl, and for
 * admin users it adds a right-click handler. The IEdenControl members map directly onto the
 * WinForms Name, Enabled and Visible properties.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MyButton : ButtonAdv, IEdenControl, IEdenClickable
    {
        public ControlParams ControlParams { get; }
        public MyControlPanel Panel { get; set; }

        public MyButton() { }

        public MyButton(ControlParams par, IEdenControl parent)
        {
            this.ControlParams = par;
            this.Name = par.ObjectName;
            this.Text = par.Text;
            // A Click handler is attached only when a function name is given. ClickPar is copied
            // in either case.
            if (!String.IsNullOrEmpty(par.Click))
            {
                this.ClickFun = par.Click;
                this.Click += new EventHandler(Eden.Src.Gui.EdenControlsEventMethods.EdenControl_Click);
            }

            this.ClickPar = par.ClickPar;
            this.Location = new System.Drawing.Point((int)par.X, (int)par.Y);
            this.Appearance = ButtonAppearance.Office2003;
            this.BorderStyleAdv = ButtonAdvBorderStyle.SunkenInner;
            this.UseVisualStyle = true;
            this.UseVisualStyleBackColor = true;
            // A positive Width uses both Width and Height. A width of zero or less switches to
            // AutoSize, and Height is ignored.
            if (par.Width > 0)
            {
                this.Size = new Size((int)par.Width, (int)par.Height);
            }
            else
            {
                this.AutoSize = true;
            }

            this.BackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = FlatStyle.Standard;
            this.FlatStyle = FlatStyle.Flat;
            // The main form's font is the default. It is replaced only if the first Opis field
            // parses as a float.
            this.Font = Program.MainForm.Font;
            float myFontSize;
            // Spaces are removed and six commas appended, so Split always returns at least seven
            // entries and indexes 0–2 never fail, even for an empty Opis. For example, "10, Red,
            // 1" becomes "10,Red,1,,,,,," and gives a Tahoma 10 font, red text and left alignment.
            // A null Opis would throw at Replace.
            string[] cpars = (this.ControlParams.Opis.Replace(" ", "") + ",,,,,,").Split(',');
            if (float.TryParse(cpars[0], out myFontSize))
            {
                this.Font = new Font("Tahoma", myFontSize, FontStyle.Regular);
            }

            this.ForeColor = cpars[1] == "" ? Color.Black : Color.FromName(cpars[1]);
            // "2" means right, "1" means left, and any other value, including an empty one,
            // centers the text.
            if (cpars[2].Trim() == "2")
            {
                this.TextAlign = ContentAlignment.MiddleRight;
            }
            else if (cpars[2].Trim() == "1")
            {
                this.TextAlign = ContentAlignment.MiddleLeft;
            }
            else
            {
                this.TextAlign = ContentAlignment.MiddleCenter;
            }

            // Without a parent, the three lookups and the admin handler are skipped, so
            // MyControlPanel, MyControl and MySplitContainer stay null.
            if (parent != null)
            {
                Control test;
                test = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
                if (test is MyControlPanel)
                {
                    this.MyControlPanel = test as MyControlPanel;
                }

                test = DalvofenBuilder.FindTopControl(parent, typeof(MyControl));
                if (test is MyControl)
                {
                    this.MyControl = test as MyControl;
                }

                test = DalvofenBuilder.FindTopControl(parent, typeof(Eden.Src.Gui.Controls.MySplitContainer));
                if (test is Eden.Src.Gui.Controls.MySplitContainer)
                {
                    this.MySplitContainer = test as MySplitContainer;
                }

                // IsAdmin is read once, at construction. A later change in it does not add or
                // remove the handler.
                if (UserDataProvider.IsAdmin)
                {
                    // IsAdmin
                    this.MouseUp += new MouseEventHandler(MyButton_MouseUp);
                }
            }
        }

        /// <summary>
        /// Handles right clicks only. When a permission group is set, it registers this button's
        /// name and text. Otherwise it shows the name, click function and parameter in a message.
        /// </summary>
        private void MyButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
                {
                    PermissionsHelper.UprawnieniaAdd(this.Name, this.Text);
                }
                else
                {
                    Messages.ShowMessage($"{this.Name} -> {ClickFun} -> {ClickPar}", "Komunikat");
                }
            }
        }

        public void AddChild(IEdenControl child, int tryb)
        {
        }

        public string ClickFun { get; }
        public string ClickPar { get; }

        /// <summary>
        /// Recomputed on each read. It is null when the button is not placed on a MyForm.
        /// </summary>
        public MyForm MyForm
        {
            get { return this.FindForm() as MyForm; }
        }

        /// <summary>
        /// Clears the Panel reference before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Panel != null)
            {
                Panel = null;
            }

            base.Dispose(disposing);
        }

        public MyControl MyControl { get; }
        public MyControlPanel MyControlPanel { get; }
        public MySplitContainer MySplitContainer { get; }

        string IEdenControl.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        bool IEdenControl.Enabled
        {
            get
            {
                return this.Enabled;
            }

            set
            {
                this.Enabled = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return this.Visible;
            }

            set
            {
                this.Visible = value;
            }
        }
    }
}
