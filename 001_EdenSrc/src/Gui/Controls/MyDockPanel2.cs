/*
 * Hosts a main control and a side control in a docking manager: the side control docks on the
 * right in auto-hide mode, labelled from its Tag, and the main control fills the client area. The
 * constructor also works out which control panel the pair belongs to and takes its width from an
 * enclosing MyControl.
 */
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
    public partial class MyDockPanel2 : UserControl
    {
      private MyControlPanel panel;

        public MyControlPanel Panel
        {
          get { return panel; }
          set { panel = value; }
        }
       public MyDockPanel2(System.Windows.Forms.Control p1, System.Windows.Forms.Control p2, int i_width, MyControlPanel myPanel)
        {
            InitializeComponent();

            dockingManager1.HostControl.Text = p2.Tag.ToString();
            dockingClientPanel1.Controls.Add(p1);
            dockingManager1.DockControl(p2, this, DockingStyle.Right, i_width);
            dockingManager1.SetAutoHideMode(p2, true);
            dockingManager1.SetDockLabel(p2, p2.Tag.ToString());
            dockingManager1.HideAutoHiddenControl(true);
            (this.Controls[0] as Syncfusion.Windows.Forms.Tools.AHTabControl).TabPages[0].Text = p2.Text;
            dockingManager1.HostControl.Text = p2.Tag.ToString();

            // A panel passed in wins; otherwise it comes from the main control's grid or first tab
            // page, and it stays null for any other control type.
            if (myPanel != null)
            {
              this.panel = myPanel;
            }
            else
            {
              if (p1 is MyGridDataBoundGrid)
              {
                this.panel = (p1 as MyGridDataBoundGrid).Panel;
              }

              if (p1 is MyTabControlAdv)
              {
                this.panel = ((p1 as MyTabControlAdv).TabPages[0] as MyTabPageAdv).Algor.ControlPanel;
              }
            }

            this.Width = 1022;
            // Each MyControl ancestor overwrites the width, so the outermost one below a MyForm
            // parent wins; if there is none, 1022 stays.
            for (System.Windows.Forms.Control c = p2; c != null; c = c.Parent)
              {
                if (c.Parent is MyForm) break;

                if (c.Parent is MyControl)
                {
                    this.Width = c.Parent.Width;
                }
              }
        }
    }
}
