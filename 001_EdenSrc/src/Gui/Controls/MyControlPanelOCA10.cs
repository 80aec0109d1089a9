/*
 * Builds the OCA10 control panels and grids, which are nested one inside another and linked left
 * to right. Each panel puts its child controls and tool strips into a left-docked container Panel
 * inside Panel1. The grid's arrow-key handler finds the grids of the parent and child panels
 * through this nesting. Left from the first column moves focus to the parent panel's grid, and
 * Right from the last column moves it to the child panel's grid.
 */
using Eden.Src.Gui.Controls.ToolStrip;
using System;
using System.Windows.Forms;
using Eden;
using Syncfusion.Windows.Forms.Grid;
using QualaTro.Algor;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Drawing;
using Syncfusion.Diagram.Windows;
using System.Drawing;

namespace Eden.Src.Gui.Controls
{
    public class MyControlPanelOCA10 : MyControlPanel
    {

        public MyControlPanelOCA10(PanelParams par, IEdenControl parent)
            : base(par, parent)
        {
            
        }

        protected override void BuildSpecificationControls()
        {
            // Only the OCA10A panel gets a vertical-only scrolling Panel1 and a wide splitter.
            if (Name == "OCA10A")
            {
                Panel1.AutoScroll = true;
                Panel1.HorizontalScroll.Enabled = false;
                // The disabled control at x=3000 makes Panel1's scrollable area wider than the
                // visible panel.
                Control C = new Control();
                C.Location = new Point(3000, 0);
                C.Enabled = false;
                Panel1.Controls.Add(C);
                PanelWndProc pw = new PanelWndProc();
                pw.AssignHandle(Panel1.Handle);
                SplitterDistance = 2000;
            }
            base.BuildSpecificationControls();
        }

        protected override void SetToolStrips(PanelParams par)
        {
        }

        protected override void Panel1AddControl(Control c)
        {
            // Controls go into the first Panel child of Panel1. If child 0 is not a Panel, as with
            // the spacer control added for OCA10A, child 1 is taken to be the container.
            if (Panel1.Controls[0] is Panel)
            {
                Panel1.Controls[0].Controls.Add(c);
            }
            else
            {
                Panel1.Controls[1].Controls.Add(c);
            }
        }

        protected override void OnSpecMasterPanelOnBindingSuspended()
        {
        }

        protected override void Panel1AddToolStrip(MyToolStrip t)
        {
            // This wrapper Panel is the container that Panel1AddControl and the Right-arrow
            // handler look for.
            Panel p = new Panel();
            p.Dock = DockStyle.Left;
            p.Size = new Size(500, 200);
            p.Controls.Add(t);
            Panel1.Controls.Add(p);
        }

        public override void ClearDataInSpecChildPanels()
        {
            //nie robimy nic .. w tym oknie nie ma potrzeby czyszczenia
        }
    }

    public class MyGridDataBoundGridOCA10 : MyGridDataBoundGrid
    {
        public MyGridDataBoundGridOCA10(PanelParams par, MyControlPanel panel)
            : base(par,  panel)
        {
        }

        protected override void ControlPanelControllerOnAfterSave()
        {
        }

        protected override void ControlPanelControllerOnFinishedAddNew()
        {
        }

        protected override void MyGridDataBoundGrid_KeyDown(object sender, KeyEventArgs e)
        {
            base.MyGridDataBoundGrid_KeyDown(sender, e);
            // Navigation between grids happens only while the panel is not in edit mode, after the
            // base key handling has run.
            if (!(Panel.ControlPanelController.IsEdit))
            {
                // OCA10A is the outermost panel, so it has no grid to its left. Three Parent steps
                // go from this panel through its host Panel and the SplitterPanel to the enclosing
                // control panel.
                if ((e.KeyCode == Keys.Left) && (CurrentCell.ColIndex == 1) && (Panel.Name != "OCA10A"))
                {
                    MyGridDataBoundGrid gridLeft = ((Panel.Parent.Parent.Parent) as MyControlPanel).Grid;
                    gridLeft.Focus();
                    // The row is clamped to the target grid's record count. For example, row 8
                    // with 5 records lands on row 5. The column is the target grid's last one.
                    gridLeft.CurrentCell.MoveTo(Math.Min(gridLeft.Binder.RecordCount, CurrentCell.RowIndex),
                        gridLeft.GridBoundColumns.Count, GridSetCurrentCellOptions.ScrollInView);
                }
                else if ((e.KeyCode == Keys.Right) && (CurrentCell.ColIndex == GridBoundColumns.Count) && (Panel.Name != "OCA10G"))
                {
                    // The right neighbour is the first control nested in the container Panel of this
                    // panel's Panel1, and OCA10G has none.
                    Control host = (Panel.Panel1.Controls[0] is System.Windows.Forms.Panel) ? Panel.Panel1.Controls[0] : Panel.Panel1.Controls[1];
                    MyGridDataBoundGrid gridRight = ((host.Controls[0]) as MyControlPanel).Grid;
                    gridRight.Focus();
                    // Focus lands in the child grid's first column, on the same row clamped in the
                    // same way.
                    gridRight.CurrentCell.MoveTo(Math.Min(gridRight.Binder.RecordCount, CurrentCell.RowIndex), 1, GridSetCurrentCellOptions.ScrollInView);
                }
            }
        }


    }
}
