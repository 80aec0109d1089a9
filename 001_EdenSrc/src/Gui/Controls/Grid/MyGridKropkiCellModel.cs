/*
 * Turns a grid drop-down cell into a launcher for a separate picker control. The model supplies
 * the renderer, and the renderer cancels the standard drop-down. Instead it opens a MyControl, or
 * reuses one, inside the nearest suitable ancestor of the grid's panel. The column's
 * KropkiDalvofen setting chooses between a picker built from a single name and a tabbed picker
 * with one page per comma-separated name. While the picker opens, the form's NoValidMyControl flag
 * is raised, and the panel's DroppedKropki flag keeps OnBeginEdit from pulling focus back to the
 * cell's text box.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Enums;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Eden.Src.Utils;
using System.ComponentModel;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls.ToolStrip;
using System.Runtime.Serialization;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridKropkiCellModel : GridDropDownCellModel
    {
        #region Constructors

        public MyGridKropkiCellModel(GridModel grid)
            : base(grid) { }

        protected MyGridKropkiCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        #endregion

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridKropkiCellRenderer(control, this);
        }
    }

    public class MyGridKropkiCellRenderer : MyGridDropDownCellRenderer
    {
        #region Properties

        public object MyControlValue
        {
            get { return myControlValue; }
            set { myControlValue = value; }
        }

        #endregion


        #region Constructors

        public MyGridKropkiCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // Replaces the base drop-down part and button; the button is MyGridCellButton, which
            // paints the gradient and glyph.
            DropDownPart = new GridDropDownCellImp(this);
            DropDownButton = new MyGridCellButton(this);

            TextBox.TextChanged += new EventHandler(TextBoxTextChanged);
        }   

        #endregion

        #region Events

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            if (TextBox.Focused)
            {
            }
        }    
        #endregion

        #region Kropki Dropdown Handlers

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // Focus goes to the text box only when the grid is a MyGridDataBoundGrid whose panel
            // is in edit mode, no picker has been dropped from that panel, and the grid is not
            // losing focus.
            if (HasFocusControl)
            {
                if (Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    if ((Grid as MyGridDataBoundGrid).Panel.DroppedKropki == false && (Grid as MyGridDataBoundGrid).LoosingFocus == false)
                        TextBox.Focus();
                }                
            }
		}

        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
            // The standard drop-down never shows; the picker opened below takes its place.
            e.Cancel = true;

            MyControlPanel panel = ((MyGridDataBoundGrid)Grid).Panel;

            panel.MyForm.SaveView(":tabsK", panel.Name);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {

            // Walks up from the panel's parent to the first possible host: the form itself, a
            // MyControl with MoveControl set, or the tab page currently selected in the form's tab
            // control. The picker is looked up in, or added to, that host's Controls.
            Control parent = panel.Parent;
            while (parent != null)
            {
                if (parent is MyForm
                    || (parent is MyControl && ((MyControl)parent).MoveControl)
                    || (parent is MyTabPageAdv && parent == panel.MyForm.TabControl.SelectedTab))
                    break;

                parent = parent.Parent;
            }

            // While this is set, MyGridMaskEditCellRenderer.OnValidate returns true for a failing
            // column with ValType 2 or 3 instead of returning false.
            panel.MyForm.NoValidMyControl = true; 
                       
            // Read by OnBeginEdit, which then does not move focus back to the cell's text box.
            panel.DroppedKropki = true;

            MyToolStripTextBox toolStripTextBox = null;

            int columnIndex = Grid.CurrentCell.ColIndex;

            // Bound columns are indexed one below the grid column index, so grid column 3 maps to
            // GridBoundColumns[2].
            string mappingName = ((MyGridDataBoundGrid)Grid).GridBoundColumns[columnIndex - 1].MappingName;
            string dalvofen = panel.PanelParams.Columns[mappingName].KropkiDalvofen;
            // Ties the picker to this panel and column. For example, panel "orders" and column
            // "client" give "orders_client", so a later drop-down on the same column finds this
            // picker and reuses it instead of building it again.
            string name = panel.Name + "_" + mappingName;

            if (parent.Controls.ContainsKey(name))
            {
                // A single name means one picker panel; a comma-separated list means a tabbed
                // picker with one tab per name.
                if (!dalvofen.Contains(","))
                {
                    // Reuse path: the picker is reloaded and rerun instead of rebuilt, and it is
                    // registered again as the panel's open child.
                    panel.MyControlChild = (MyControl)parent.Controls[name];
                    ((MyControl)parent.Controls[name]).Panel.ControlPanelController.ReloadData(true, true, false);
                    ((MyControl)parent.Controls[name]).Panel.SetProperRecord();
                    ((MyControl)parent.Controls[name]).Panel.ControlPanelController.RunAlgorAv(1);
                    ((MyControl)parent.Controls[name]).OpenControl(true);
                    ((MyControl)parent.Controls[name]).Panel.CreateMasterText();

                    // Clears every MyToolStripTextBox in the picker's tool strips so no earlier
                    // text remains, and keeps the first one found so it can take focus.
                    foreach (MyToolStrip toolStrip in ((MyControl)parent.Controls[name]).Panel.ToolStrips)
                    {
                        foreach (ToolStripItem tsItem in toolStrip.Items)
                            if (tsItem is MyToolStripTextBox)
                            {
                                tsItem.Text = string.Empty;

                                if (toolStripTextBox == null)
                                    toolStripTextBox = (MyToolStripTextBox)tsItem;
                            }
                    }

                    if (toolStripTextBox != null)
                        toolStripTextBox.Focus();
                }
                else
                {
                    // Only the first MyTabControlAdv among the picker's children is refreshed; the
                    // loop stops after it.
                    MyControl control = (MyControl)parent.Controls[name];

                    foreach (Control controlCtrl in control.Controls)
                    {
                        if (controlCtrl is MyTabControlAdv)
                        {
                            // Only the selected tab's panel is reloaded here. Other tabs are
                            // reloaded when they are selected, through the SelectedIndexChanged
                            // handler added when the tabbed picker was built.
                            MyTabControlAdv tabCtrl = (MyTabControlAdv)controlCtrl;

                            ((MyControl)tabCtrl.SelectedTab.Controls[0]).Panel.ControlPanelController.ReloadData(false, true, false);
                            ((MyControl)tabCtrl.SelectedTab.Controls[0]).Panel.ControlPanelController.RunAlgorAv(1);
                            control.OpenControl(true);
                            ((MyControl)tabCtrl.SelectedTab.Controls[0]).Panel.CreateMasterText();

                            ((MyControl)tabCtrl.SelectedTab.Controls[0]).Panel.ControlPanelController.ControlPanelLockController.LockPanel();
                            ((MyControl)tabCtrl.SelectedTab.Controls[0]).Panel.SetGridFocus(true);

                            break;
                        }
                    }
                }
            }
            else
            {
                // Default position and size, used when the column has no valid stored picker area;
                // a stored KropkiBounds replaces it.
                Rectangle bounds = new Rectangle(100, 100, 800, 500);
                bool hasBounds = false;
                ColumnParams column = panel.PanelParams.Columns[mappingName];
                if (column.HasValidKropkiArea())
                {
                    hasBounds = true;
                    bounds = column.KropkiBounds;
                }
               
                // Created hidden and made visible only after its panel, name and caption are set.
                MyControl control = new MyControl(mappingName, bounds, panel, false)
                {
                    Visible = false,
                    MoveControl = true,
                    WstawKropki = true,
                    Parent = parent
                };
               
                if (!dalvofen.Contains(","))
                {
                    // The builder is a shared singleton; its target control and child panel name
                    // are set only around BuildDalvofen and cleared after, so later builds do not
                    // pick up this picker.
                    DalvofenBuilder.GetInstance.MyControl = control;                    
                    DalvofenBuilder.GetInstance.ChildPanelName = dalvofen;
                    DalvofenBuilder.GetInstance.BuildDalvofen((IEdenControl)((MyGridDataBoundGrid)Grid).Panel, dalvofen, control);
                    // If the column had no stored bounds, the built panel's own area is used when
                    // it is valid. In either case the result is then fitted to the screen.
                    if (!hasBounds && control.Panel.PanelParams.HasValidArea())
                        control.Bounds = control.Panel.PanelParams.Bounds;
                    control.Bounds = control.Bounds.FitToScreen();
                    DalvofenBuilder.GetInstance.MyControl = null;                    
                    DalvofenBuilder.GetInstance.ChildPanelName = null;
                    control.Panel.SetProperRecord();
                    control.Panel.ControlPanelController.RunAlgorAv(1);
                    control.Panel.MyControl = control;                                     
                    // The row's panel knows its open picker: while it shows, the row's edit does not stop the picker's own keys (IsEditForm).
                    panel.MyControlChild = control;
                    control.Panel.CreateMasterText();
                    control.Name = name;
                    control.TextCaption = control.Panel.PanelParams.Tekst;
                    control.Visible = true;
                    control.BringToFront();

                    // The control was just named and parented to the host, so this lookup finds
                    // the new picker.
                    foreach (MyToolStrip toolStrip in ((MyControl)parent.Controls[name]).Panel.ToolStrips)
                    {
                        foreach (ToolStripItem tsItem in toolStrip.Items)
                            if (tsItem is MyToolStripTextBox)
                            {
                                tsItem.Text = string.Empty;
                                if (toolStripTextBox == null)
                                    toolStripTextBox = (MyToolStripTextBox)tsItem;
                            }
                    }

                    // If the tool strips have no MyToolStripTextBox, focus goes to the picker
                    // itself.
                    if (toolStripTextBox != null)
                        toolStripTextBox.Focus();
                    else
                        control.Focus();
                }
                else
                {
                    // Tabbed picker: the outer control holds one tab control, and each of its
                    // pages holds an inner MyControl built for one name.
                    MyTabControlAdv tabCtrl = new MyTabControlAdv();
                    // Temporary name; once all pages are built it is replaced by the shared picker
                    // name.
                    control.Name = "TabControl";
                    control.Controls.Add(tabCtrl);
                    
                    // When the tab changes, the newly selected page's panel is reloaded and
                    // SetGridFocus(false) is called on it.
                    tabCtrl.SelectedIndexChanged += (object tabSender, EventArgs tabArgs) =>
                    {
                        Control tabCtrlPanel = tabCtrl.SelectedTab.Controls[0];

                        if (tabCtrlPanel is MyControl)
                        {
                            ((MyControl)tabCtrlPanel).Panel.ControlPanelController.ReloadData(false, true, false);
                            ((MyControl)tabCtrlPanel).Panel.SetGridFocus(false);
                        }
                    };
                    
                    // For example, "a,b" builds two pages in order, one from "a" and one from "b",
                    // each with its page text taken from its built panel's Tekst.
                    string[] alfors = dalvofen.Split(',');
                    foreach (string dalvofen2 in alfors)
                    {
                        MyTabPageAdv page = new MyTabPageAdv();
                        tabCtrl.TabPages.Add(page);

                        // The fourth argument is true here and false for the outer control.
                        // MasterMyControl, set below, links each inner picker to the outer one.
                        MyControl ctrl = new MyControl(mappingName, bounds, panel, true)
                        {
                            Visible = false,
                            WstawKropki = true
                        };
                        
                        ctrl.Visible = false;
                        ctrl.Parent = page;

                        DalvofenBuilder.GetInstance.MyControl = ctrl;
                        ctrl.MasterMyControl = control;
                        DalvofenBuilder.GetInstance.ChildPanelName = dalvofen2;
                        // Here the builder gets the grid's panel, as in the single-list path.
                        DalvofenBuilder.GetInstance.BuildDalvofen((IEdenControl)((MyGridDataBoundGrid)Grid).Panel, dalvofen2, ctrl);
                        DalvofenBuilder.GetInstance.MyControl = null;                        
                        DalvofenBuilder.GetInstance.ChildPanelName = null;
                        page.Text = ctrl.Panel.PanelParams.Tekst;

                        // The built panel is found inside the inner control by the name it was
                        // built from.
                        ctrl.Panel.ControlPanelController.RunAlgorAv(1);
                        ((MyControlPanel)ctrl.Controls[dalvofen2]).CreateMasterText();
                        ctrl.Visible = true;
                    }
           
                    control.Name = name;
                    control.MoveControl = true;
                    control.Visible = true;
                    control.BringToFront();
                    control.Focus();

                    // After the outer control takes focus, focus moves on to the selected page's
                    // FocusControl when one is set.
                    if (((MyTabPageAdv)tabCtrl.SelectedTab).FocusControl != null)
                        ((MyTabPageAdv)tabCtrl.SelectedTab).FocusControl.Focus();
                }
            }

            }
            finally
            {
            // Restore validation and the cursor once the picker is in place or opening it has
            // failed.
            panel.MyForm.NoValidMyControl = false; 
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }    
        #endregion
    }
}
