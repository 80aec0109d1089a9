/*
 * Drives a drop-down cell in a MySelectionGrid, where each row's column 6 holds a column name and
 * column 2 a value, and column 1 gets "=" once text is typed. Opening the drop-down reads the
 * "zlepr" row to choose a SELEKCJA child panel. It then reuses or builds a movable MyControl
 * window on the nearest host control, points that window's Tag at this grid and copies the typed
 * text into its "_find" toolbar item. The grid's own popup still opens but is collapsed to zero
 * size, and SetValue writes a picked value back and closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionCellRenderer : MyGridDropDownCellRenderer
   {
      private readonly Size size = new Size(1100, 700);
      /// <summary>
      /// Applied to the container after it shows and before base opens it, so the grid's popup
      /// occupies no space.
      /// </summary>
      private readonly Size dropDownSize = new Size(0, 0);
      public MyGridKontrPersoSelectionCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
         : base(grid, cellModel)
      {
         // Replaces the default drop-down part and button, and listens for typing so that column 1
         // can be filled.
         DropDownPart = new GridDropDownCellImp(this);
         DropDownButton = new MyGridCellButton(this);

         TextBox.TextChanged += TextBox_TextChanged;
      }

      private void TextBox_TextChanged(object sender, EventArgs e)
      {
         GridCurrentCell cell = Grid.CurrentCell;
         var grid = (MySelectionGrid)Grid;

         // Only an empty column 1 gets "="; a value already there is kept, and clearing the text
         // changes nothing.
         if (!string.IsNullOrEmpty(TextBoxText) && string.IsNullOrEmpty(grid[cell.RowIndex, 1].CellValue.ToString()))
         {
            grid[cell.RowIndex, 1].CellValue = "=";
         }
      }

      protected override void OnInitialize(int rowIndex, int colIndex)
      {
        base.OnInitialize(rowIndex, colIndex);
        // On a MyGridDataBoundGrid, editing starts only while the panel is in edit mode; on any
        // other grid it starts at once.
        if (Grid is MyGridDataBoundGrid)
        {
          if ((Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
          {
            Grid.CurrentCell.BeginEdit();
          }
        }
        else
        {
          Grid.CurrentCell.BeginEdit();
        }
      }

      protected override void InitializeDropDownContainer()
      {
         base.InitializeDropDownContainer();

         var container = DropDownContainer;
      }

      public new GridDropDownContainer DropDownContainer => base.DropDownContainer;

      protected override void OnBeginEdit()
      {
         base.OnBeginEdit();

         TextBox.SelectAll();
      }

      public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
      {
         base.DropDownContainerShowedDropDown(sender, e);

         DropDownContainer.Size = dropDownSize;

         Control p = Grid.Parent;
         // The dock panel is looked for three levels up, at the grid's parent's parent's parent. A
         // missing level gives null and skips DockSelection.
         MyDockPanel dockPanel = p != null && p.Parent != null ? p.Parent.Parent as MyDockPanel : null;
         if (dockPanel != null)
         {
            dockPanel.DockSelection();
         }
      }

      public override object ControlValue
      {
         get
         {
            if (base.ControlValue == null)
            {
               return DBNull.Value;
            }

            long value;
            // Null gives DBNull.Value, text such as " 15 " gives 15L, and other text is returned
            // as it is.
            return long.TryParse(base.ControlValue.ToString().Trim(), out value) ? value : base.ControlValue;
         }
         set
         {
            base.ControlValue = value;
         }
      }

      public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
      {
         MyControlPanel panel = ((MySelectionGrid)Grid).MyControlPanel;
         // While the owning panel is in edit mode, nothing is opened and the base handler is not
         // called.
         if (panel.ControlPanelController.IsEdit)
            return;

         string letter = "K";

         // Rows are scanned from 1 to RowCount. The last row whose column 6 is "zlepr" supplies
         // its column 2 as the letter, and anything but K, P or Z becomes K.
         for (int i = 1; i <= ((MySelectionGrid)Grid).RowCount; i++)
         {
            if (((MySelectionGrid)Grid)[i, 6].CellValue.ToString() == "zlepr")
            {
               letter = ((MySelectionGrid)Grid)[i, 2].CellValue.ToString();
            }
         }

         if (letter != "K" && letter != "P" && letter != "Z")
         {
            letter = "K";
         }

         Cursor.Current = Cursors.WaitCursor;

         if (Grid.CurrentCell.RowIndex == -1)
            return;
         string currentColumnName = ((MySelectionGrid)Grid)[Grid.CurrentCell.RowIndex, 6].CellValue.ToString();

         string currentDalvofen = panel.PanelParams.Columns[currentColumnName].KropkiDalvofen;

         string childPanelName = string.Empty;

         switch (letter)
         {
            case "K":
               childPanelName = "SELEKCJAKONTR";
               break;
            case "P":
               childPanelName = "SELEKCJAPRAC";
               break;
            case "Z":
               childPanelName = "SELEKCJAZLEC";
               break;
         }

         // The child panel name is part of the key, e.g. panel "S1", letter "P" and column "kod"
         // give "S1__P__kod__SELEKCJAPRAC".
         string childName = panel.Name + "__" + letter + "__" + currentColumnName + "__" + childPanelName;

         // Same host search as in the data-bound cell: the nearest MyForm, movable MyControl or
         // selected tab page.
         Control parentControl = panel.Parent;

         while (parentControl != null)
         {
            if (parentControl is MyForm || parentControl is MyControl && ((MyControl)parentControl).MoveControl || parentControl is MyTabPageAdv && parentControl == panel.MyForm.TabControl.SelectedTab)
               break;
            parentControl = parentControl.Parent;
         }

         // An open window is reloaded without keeping the current record and its algorithms are
         // rerun. Its Tag is pointed at this grid again before the find text is copied.
         if (parentControl != null && parentControl.Controls.ContainsKey(childName))
         {
            ((MyControl)parentControl.Controls[childName]).Panel.ControlPanelController.ReloadData(forceReload: true, stayAtCurrentRec: false, forcePanel: true);
            ((MyControl)parentControl.Controls[childName]).Panel.ControlPanelController.RunAlgorAv((int)MyConstantsHelper.MyControlAlgorsFlags.AfterLoadedData);
            ((MyControl)parentControl.Controls[childName]).OpenControl(true);
            ((MyControl)parentControl.Controls[childName]).Panel.CreateMasterText();
            ((MyControl)parentControl.Controls[childName]).Tag = (MySelectionGrid)Grid;

            // The first tool strip item whose name ends in "_find" receives the typed text; if
            // there is none, nothing is copied.
            var findItem = ((MyControl)parentControl.Controls[childName]).Panel.ToolStrips[0].Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name.EndsWith("_find"));
            if (findItem != null)
               findItem.Text = TextBoxText;

            ((MyControl)parentControl.Controls[childName]).Panel.SetGridFocus(false);
         }
         else
         {
            // A new window starts hidden at a scaled 100,100 1000x500 rectangle and is built
            // through the shared DalvofenBuilder with the sender as parent control.
            Rectangle bounds = LayoutHelper.Scale(new Rectangle(100, 100, 1000, 500));
            MyControl control = new MyControl(
               currentColumnName,
               bounds,
               panel,
               false)
            {
               Visible = false,
               MoveControl = true,
               WstawKropki = true,
               Parent = parentControl
            };

            DalvofenBuilder.GetInstance.MyControl = control;
            DalvofenBuilder.GetInstance.ChildPanelName = childPanelName;
            DalvofenBuilder.GetInstance.BuildDalvofen(sender as IEdenControl, childPanelName, control);
            // EscPanel is held false until the window has been shown and refreshed.
            control.Panel.EscPanel = false;

            if (control.Panel.PanelParams.Width > 100 && control.Panel.PanelParams.Height > 100)
            {
               control.Bounds = new Rectangle(control.Panel.PanelParams.X, control.Panel.PanelParams.Y, control.Panel.PanelParams.Width, control.Panel.PanelParams.Height);
            }
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // The window is pinned to the saved X and Y and clipped to the primary screen minus 5
            // pixels. For example, screen width 1920, X 1200 and width 1000 give min(1000, 715) =
            // 715.
            control.Bounds = new Rectangle(control.Panel.PanelParams.X, control.Panel.PanelParams.Y, Math.Min(control.Bounds.Width, screen.Width - control.Panel.PanelParams.X - 5), Math.Min(control.Bounds.Height, screen.Height - control.Panel.PanelParams.Y - 5));

            DalvofenBuilder.GetInstance.MyControl = null;
            DalvofenBuilder.GetInstance.ChildPanelName = null;
            
            control.Panel.ControlPanelController.RunAlgorAv((int)MyConstantsHelper.MyControlAlgorsFlags.AfterLoadedData);

            control.Panel.MyControl = control;

            control.Name = childName;
            control.Tag = (MySelectionGrid)Grid;
            control.TextCaption = control.Panel.PanelParams.Tekst;

            // Pending messages are processed before the window is shown and again before the panel
            // refresh.
            Application.DoEvents();

            control.Visible = true;
            control.BringToFront();
            control.Panel.BringToFront();
            control.Panel.Grid.BringToFront();
            control.Focus();
            control.Panel.SetGridFocus(false);

            var findItem = control.Panel.ToolStrips[0].Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name.EndsWith("_find"));
            if (findItem != null)
               findItem.Text = TextBoxText;

            control.Panel.CreateMasterText();

            Application.DoEvents();

            control.Panel.Refresh();
            control.Panel.EscPanel = true;

            try
            {
               // A saved splitter distance wins. Otherwise a panel taller than 300 gets its
               // splitter at Height - 300 (800 gives 500) with Panel2MinSize 300. Errors from
               // these setters are ignored.
               if (control.Panel.PanelParams.SplitterDistance > 0)
                  control.Panel.SplitterDistance = (int)control.Panel.PanelParams.SplitterDistance;
               else if (control.Panel.Height - 300 > 0)
               {
                  control.Panel.SplitterDistance = control.Panel.Height - 300;
                  control.Panel.Panel2MinSize = 300;
               }
            }
            catch
            {
            }
         }

         panel.MyForm.NoValidMyControl = false;
         // The container is collapsed to zero size just before base carries on opening it.
         DropDownContainer.Size = dropDownSize;
         base.DropDownContainerShowingDropDown(sender, e);

         Cursor.Current = Cursors.Default;
      }

      /// <summary>
      /// Ustawia wartość w kontrolce
      /// </summary>
      /// <param name="value"></param>
     public void SetValue(object value)
      {
         // Writes the value's text into the editor and closes the drop-down container.
         this.TextBox.Text = value.ToString();
         DropDownContainer.HidePopup();
      }
   }
}
