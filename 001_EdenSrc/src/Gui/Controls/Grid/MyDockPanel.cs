/*
 * Builds a dockable side panel around a data-bound grid. The grid goes into a docking client
 * panel, while a selection grid and a toolbar of four buttons go into an inner panel that the
 * docking manager docks on the left in auto-hide mode. The four button handlers share one guard
 * over the selection grid's child panels and then each call one selection-grid action. Public
 * methods toggle auto-hide to open or collapse the selection side. They also map main-grid column
 * names to selection-grid rows through each column's LpSelekcja value, to hide those rows or set
 * their captions. The dock label shows the controller's selection record count and is refreshed
 * through SetRecCount.
 */
using Eden.Src.Gui.Controls.ToolStrip;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyDockPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Selection grid built over the main grid's panel; it is registered back on that panel as
        /// MySelectionGrid and lives inside p.
        /// </summary>
        private MySelectionGrid selectionGrid;
        /// <summary>
        /// Inner panel holding the toolbar and the selection grid; every docking call (dock,
        /// auto-hide, label) targets this control.
        /// </summary>
        private System.Windows.Forms.Panel p;
        private MyToolButton b1;
        private MyToolButton b2;
        private MyToolButton b3;
        private MyToolButton b4;
        private System.ComponentModel.IContainer components;
        private DockingClientPanel dockingClientPanel1;
        private MyDockingManager dockingManager1;

        public MyDockPanel(MyGridDataBoundGrid grid, PanelParams par)
        {

            // InitializeComponent must run first, because it creates dockingClientPanel1 and
            // dockingManager1, which are used below.
            InitializeComponent();
            p = new System.Windows.Forms.Panel();
            dockingClientPanel1.Controls.Add(grid);



            dockingClientPanel1.Location = new System.Drawing.Point(1000, 1000);
            selectionGrid = new MySelectionGrid(grid.Panel);
            // Links the panel back to its selection grid so code that only holds grid.Panel can
            // reach it.
            grid.Panel.MySelectionGrid = selectionGrid;

            selectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;

            MyToolStrip ts = new MyToolStrip(grid.Panel);
            
            b1 = new MyToolButton(new ControlParams(), grid.Panel) { Text = "Oblicz F7" };
            b1.Click += OnB1OnClick;
            ts.Items.Add(b1);
            ts.Items.Add(new System.Windows.Forms.ToolStripSeparator());


            b2 = new MyToolButton(new ControlParams(), grid.Panel) { Text = "Nowa selekcja F8" };
            b2.Click += OnB2OnClick;
            ts.Items.Add(b2);
            ts.Items.Add(new System.Windows.Forms.ToolStripSeparator());


            b3 = new MyToolButton(new ControlParams(), grid.Panel) { Text = "Szukaj rekordu F3" };
            b3.Click += OnB3OnClick;
            ts.Items.Add(b3);
            ts.Items.Add(new System.Windows.Forms.ToolStripSeparator());



            b4 = new MyToolButton(new ControlParams(), grid.Panel) { Text = "Tylko zaznaczone" };
            b4.Click += OnB4OnClick;
            ts.Items.Add(b4);

            p.Controls.Add(ts);
            p.Controls.Add(selectionGrid);
            selectionGrid.BringToFront();

            // Docks p on the left edge of this control at width 415, then switches it to auto-hide
            // so it collapses until opened.
            dockingManager1.DockControl(p,this, DockingStyle.Left, 415);
            dockingManager1.SetAutoHideMode(p, true);
            // The count is read through the Panel property, which is the selection grid's
            // MyControlPanel, so the selection grid must already exist at this point.
            dockingManager1.SetDockLabel(p, string.Format("Selekcja - rekordów: {0}  ", Panel.ControlPanelController.SelectionRecCount));

            dockingManager1.HideAutoHiddenControl(true);

            // The panel is hidden while a dock state change is in progress and shown again when it
            // completes; see the two handlers below.
            dockingManager1.DockStateChanging += dockingManager1_DockStateChanging;
            dockingManager1.DockStateChanged += dockingManager1_DockStateChanged;
            ((this.Controls[0] as AHTabControl).TabPages[0] as Syncfusion.Windows.Forms.Tools.TabPageAdv).Text = "Selekcja";
            // Default width; the loop below can replace it with the width of an enclosing
            // MyControl.
            Width = 1022;
            // Walks up from the grid's panel through its parents, stopping when the next parent is
            // a MyForm. Each ancestor whose parent is a MyControl sets Width to that parent's
            // width, so the last match wins. For example, panel → MyControl(800) → MyControl(1200)
            // → MyForm ends with Width 1200. If no MyControl is found, Width stays 1022.
            for (var c = grid.Panel as System.Windows.Forms.Control; c != null; c = c.Parent)
            {
                if (c.Parent is MyForm) break;
                if (c.Parent is MyControl)
                {
                    Width = c.Parent.Width;
                    Refresh();
                    grid.Panel.Refresh();
                }
            }
        }


        /// <summary>
        /// Shows only selected records, unless the guard rejects the click. The same guard appears
        /// in all four handlers. It returns without acting if any visible child panel has no
        /// MyControl, or has a movable MyControl belonging to another panel, and its name lacks
        /// "KONTAKT". If the control panel or its SpecChildPanel list is null, the action always
        /// runs.
        /// </summary>
        private void OnB4OnClick(object sender, System.EventArgs eventArgs)
        {
            if (selectionGrid.MyControlPanel != null
                && selectionGrid.MyControlPanel.SpecChildPanel != null)
                foreach (MyControlPanel p in selectionGrid.MyControlPanel.SpecChildPanel)
                    if (p.Visible)
                        if (p.MyControl == null
                            || (p.MyControl.MoveControl && p.MyControl.Panel != selectionGrid.MyControlPanel))
                            if (!p.Name.Contains("KONTAKT"))
                                return;
            selectionGrid.ShowOnlySelected();

        }

        /// <summary>
        /// Same guard as OnB4OnClick, then moves to the next matching record via GoToNext.
        /// </summary>
        private void OnB3OnClick(object sender, System.EventArgs eventArgs)
        {
            if (selectionGrid.MyControlPanel != null
                && selectionGrid.MyControlPanel.SpecChildPanel != null)
                foreach (MyControlPanel p in selectionGrid.MyControlPanel.SpecChildPanel)
                    if (p.Visible)
                        if (p.MyControl == null
                            || (p.MyControl.MoveControl && p.MyControl.Panel != selectionGrid.MyControlPanel))
                            if (!p.Name.Contains("KONTAKT"))
                                return;
            selectionGrid.GoToNext();


        }

        /// <summary>
        /// Same guard as OnB4OnClick, then starts a new selection.
        /// </summary>
        private void OnB2OnClick(object sender, System.EventArgs eventArgs)
        {
            if (selectionGrid.MyControlPanel != null
                && selectionGrid.MyControlPanel.SpecChildPanel != null)
                foreach (MyControlPanel p in selectionGrid.MyControlPanel.SpecChildPanel)
                    if (p.Visible)
                        if (p.MyControl == null
                            || (p.MyControl.MoveControl && p.MyControl.Panel != selectionGrid.MyControlPanel))
                            if(!p.Name.Contains("KONTAKT"))
                                return;
            selectionGrid.SelectionNew();
        }

        /// <summary>
        /// Same guard as OnB4OnClick, then runs the selection through SelectionStart.
        /// </summary>
        private void OnB1OnClick(object sender, System.EventArgs eventArgs)
        {
            if (selectionGrid.MyControlPanel != null
                && selectionGrid.MyControlPanel.SpecChildPanel != null)
                foreach (MyControlPanel p in selectionGrid.MyControlPanel.SpecChildPanel)
                    if (p.Visible)
                        if (p.MyControl == null
                            || (p.MyControl.MoveControl && p.MyControl.Panel != selectionGrid.MyControlPanel))
                            if (!p.Name.Contains("KONTAKT"))
                                return;
            selectionGrid.SelectionStart();
        }

        /// <summary>
        /// Restores the panel that DockStateChanging hid; selectionGrid.Parent is p.
        /// </summary>
        private void dockingManager1_DockStateChanged(object sender, DockStateChangeEventArgs arg)
        {
                selectionGrid.Parent.Visible = true;

        }
        private void dockingManager1_DockStateChanging(object sender, DockStateChangeEventArgs arg)
        {
                selectionGrid.Parent.Visible = false;
        }


        public DockingClientPanel DockingClientPanel { get { return dockingClientPanel1; } }

        public MyDockingManager DockingManager { get { return dockingManager1; } }

        /// <summary>
        /// Pins the selection panel open by turning auto-hide off, puts the current cell at row 1,
        /// column 1, and focuses the grid. LooseSelectionFocus reverses only the auto-hide part.
        /// </summary>
        public void SetSelectionFocus()
        {
            dockingManager1.SetAutoHideMode(p, false);
            selectionGrid.CurrentCell.MoveTo(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1));
            selectionGrid.Focus();
        }


        public void LooseSelectionFocus()
        {
            dockingManager1.SetAutoHideMode(p, true);
        }

        /// <summary>
        /// DockSelection and UnDockSelection toggle the same auto-hide flag as the focus methods,
        /// without moving the current cell or the focus.
        /// </summary>
        public void DockSelection()
        {
            dockingManager1.SetAutoHideMode(p, false);
        }

        public void UnDockSelection()
        {
            dockingManager1.SetAutoHideMode(p, true);
        }

        /// <summary>
        /// Columns of the main grid are rows of the selection grid, and the column's LpSelekcja is
        /// the row index. Unknown names and LpSelekcja values of 0 or less are ignored, so row 0 is
        /// never hidden. For example, LpSelekcja 3 with hide=true hides row 3.
        /// </summary>
        internal void SetHideColumn(string mappingName, bool hide)
        {
            ColumnParams col;
            if (selectionGrid.MyControlPanel.PanelParams.Columns.TryGetValue(mappingName, out col))
                if (col.LpSelekcja > 0)
                {
                    selectionGrid.Model.HideRows[(int)col.LpSelekcja] = hide;
                }
        }
        /// <summary>
        /// Writes tekst into column 0 of the row given by LpSelekcja, using the same lookup and
        /// &gt; 0 check as SetHideColumn. Any exception from the cell write is swallowed, leaving
        /// the caption as it was.
        /// </summary>
        internal void SetTextColumn(string mappingName, string tekst)
        {
            ColumnParams col;
            if (selectionGrid.MyControlPanel.PanelParams.Columns.TryGetValue(mappingName, out col))
                if (col.LpSelekcja > 0)
                {
                    try
                    {
                        selectionGrid[(int)col.LpSelekcja, 0].CellValue = tekst;
                    }
                    catch (System.Exception)
                    { }
                }
        }


        public MyControlPanel Panel { get { return selectionGrid.MyControlPanel; } }

        /// <summary>
        /// Call this after the selection record count changes; otherwise the label is set only in
        /// the constructor.
        /// </summary>
        public void SetRecCount()
        {
            dockingManager1.SetDockLabel(p, string.Format(" Selekcja - rekordów: {0}   ", Panel.ControlPanelController.SelectionRecCount));

        }



        /// <summary>
        /// Unhooks the four button handlers and disposes the selection grid and the docking client
        /// panel, nulling both fields, so neither may be used afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                b1.Click -= OnB1OnClick;
                b2.Click -= OnB2OnClick;
                b3.Click -= OnB3OnClick;
                b4.Click -= OnB4OnClick;
                selectionGrid.Dispose();
                selectionGrid = null;
                dockingClientPanel1.Dispose();
                dockingClientPanel1 = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDockPanel));
            dockingClientPanel1 = new DockingClientPanel();
            dockingManager1 = new MyDockingManager(components);
            ((System.ComponentModel.ISupportInitialize)dockingManager1).BeginInit();
            SuspendLayout();
            // 
            // dockingClientPanel1
            // 
            dockingClientPanel1.Location = new System.Drawing.Point(100, 100);
            dockingClientPanel1.Name = "dockingClientPanel1";
            dockingClientPanel1.Size = new System.Drawing.Size(67, 97);
            dockingClientPanel1.TabIndex = 0;
            // 
            // dockingManager1
            // 
            dockingManager1.DockLayoutStream = (System.IO.MemoryStream)resources.GetObject("dockingManager1.DockLayoutStream");
            dockingManager1.HostControl = this;
            // 
            // MyDockPanel
            // 
            Controls.Add(dockingClientPanel1);
            Name = "MyDockPanel";
            Size = new System.Drawing.Size(1022, 250);
            ((System.ComponentModel.ISupportInitialize)dockingManager1).EndInit();
            ResumeLayout(false);
        }

    }
}
