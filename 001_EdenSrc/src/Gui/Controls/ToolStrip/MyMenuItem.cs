using System;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Screen-defined menu item (a7 class MenuItem) on a MyMenuStrip, a context menu, a drop-down
    /// button or another MyMenuItem. Built like MyToolButton: the click runs the a7 click action
    /// through EdenControlsEventMethods, and child items go to DropDownItems.
    /// </summary>
    public class MyMenuItem : ToolStripMenuItem, IEdenControl, IEdenClickable
    {
        public string ClickFun { get; }
        public string ClickPar { get; }
        public ControlParams ControlParams { get; }

        public MyControl MyControl { get; private set; }
        public MyControlPanel MyControlPanel { get; private set; }
        public MySplitContainer MySplitContainer { get; private set; }
        public MyForm MyForm { get { return DalvofenBuilder.FindForm(this); } }

        public MyMenuItem(ControlParams par, IEdenControl parent)
        {
            ControlParams = par;
            Name = par.ObjectName;
            Text = par.Text;
            if (!String.IsNullOrEmpty(par.Click))
            {
                ClickFun = par.Click;
                Click += EdenControlsEventMethods.EdenControl_Click;
            }
            ClickPar = par.ClickPar;
            Image = DalvofenPar.GetImage(par.Image);
            ToolTipText = par.Hint;
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            // The hot key is a Keys name or a "+"-joined list of names, e.g. "Control+N"; one that
            // is no valid menu shortcut is left out.
            Keys keys;
            if (!String.IsNullOrEmpty(par.HotKey) && Enum.TryParse(par.HotKey.Replace("+", ","), true, out keys) && ToolStripManager.IsValidShortcut(keys))
            {
                ShortcutKeys = keys;
            }

            if (parent != null)
            {
                Control control = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
                if (control is MyControlPanel) MyControlPanel = control as MyControlPanel;

                control = DalvofenBuilder.FindTopControl(parent, typeof(MyControl));
                if (control is MyControl) MyControl = control as MyControl;

                control = DalvofenBuilder.FindTopControl(parent, typeof(MySplitContainer));
                if (control is MySplitContainer) MySplitContainer = control as MySplitContainer;

                if (UserDataProvider.IsAdmin) MouseUp += MyMenuItemMouseUp;
            }
        }

        private void MyMenuItemMouseUp(object sender, MouseEventArgs e)
        {
            // Same admin right-click as the tool buttons: register under the selected permission
            // group, or show what the item runs.
            if (e.Button != MouseButtons.Right) return;
            if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
            {
                PermissionsHelper.UprawnieniaAdd(Name, Text);
            }
            else
            {
                Messages.ShowMessage(Name + " -> " + ClickFun + " -> " + ClickPar, "Komunikat");
            }
        }

        /// <summary>
        /// Sub-items are added to the drop-down; tryb is ignored.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            if (child is ToolStripItem)
            {
                DropDownItems.Add(child as ToolStripItem);
            }
        }

        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
    }
}
