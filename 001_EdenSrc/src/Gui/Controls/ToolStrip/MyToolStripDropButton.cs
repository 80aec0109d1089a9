/*
 * A toolbar drop-down button built from control parameters; it collects child menu items and
 * exposes its caption as its value. Its name, caption, image, tooltip and font come from the
 * parameters. Administrators also get a right-click handler that records or shows the button for
 * permission setup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Eden.Src.Utils;
using Eden.Src.Gui.Dialogs;
using Eden.Src.AlgorEngine;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripDropButton : ToolStripDropDownButton, IEdenControl, IValueable
    {
        public MyToolStripDropButton(ControlParams par, IEdenControl parent)
        {
            Name = par.ObjectName;
            this.Text = par.Text;
            this.SetVarCtrl(par.VarCtrl);
            this.SetVarView(par.VarView);
            // The image obtained here is disposed together with the button in Dispose.
            this.Image = DalvofenPar.GetImage(par.Image);
            this.ToolTipText = par.Hint;
            this.Font = DalvofenPar.EdenFont;
            if (UserDataProvider.IsAdmin)
                this.MouseUp += new MouseEventHandler(MyToolStripDropButton_MouseUp);
        }

        private void MyToolStripDropButton_MouseDown(object sender, MouseEventArgs e)
        {
            IntPtr intPtr = NativeMethods.GetFocus();
            Control control = null;
            if (intPtr != IntPtr.Zero) control = Control.FromHandle(intPtr);
            while (control != null && (!(control is MyForm) && !(control is MyControl && (control as MyControl).MoveControl) && !(control is MyTabPageAdv && control.Parent == MyForm.TabControl)))
            {
                control = control.Parent;
            }

            Control ctrl = ObjectFormHandle.VerifyObject();
            while (ctrl != null)
            {
                if (ctrl is MyForm)
                    return;
                if (ctrl == control)
                    return;
                if (ctrl is MyControlPanel && (ctrl as MyControlPanel).ControlPanelController.IsEdit)
                {
                    HideDropDown();
                    Messages.ShowRecordInEditMode();
                    return;
                }
                else if (ctrl is MyControl || ctrl is MyTabPageAdv)
                    break;
                else
                    ctrl = ctrl.Parent;
            }
            HideDropDown();
        }

        /// <summary>
        /// With a permission group selected, a right click records this button's name and caption
        /// under it; otherwise it only shows the name.
        /// </summary>
        private void MyToolStripDropButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
                    PermissionsHelper.UprawnieniaAdd(Name, this.Text);
                else
                    Messages.ShowMessage(this.Name, "Komunikat", MessageBoxButtons.OK, 0, 0);
        }

        private void SetVarCtrl(int varCtrl)
        {

        }

        private void SetVarView(int varView)
        {

        }

        /// <summary>
        /// Child buttons are skipped; every other child goes into the drop-down list in the order
        /// added, whatever tryb is.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            if (child is ToolStripButton)//dla image buttonow
                return;
            DropDownItems.Add(child as ToolStripItem);
        }

        public MyForm MyForm
        {
            get
            {
                return DalvofenBuilder.FindForm(this);
            }
        }

        /// <summary>
        /// The image is detached from the button before it is disposed, so the item no longer
        /// refers to a disposed image.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Image != null)
            {
                Image image = Image;
                Image = null;
                image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads and writes the caption; a written value is converted with ToString.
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

        /// <summary>
        /// Explicit IEdenControl members forward to the ToolStripItem's own Name and Visible.
        /// </summary>
        string IEdenControl.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
