/*
 * Runs a grid cell that is paired with the "zlepr" column of the same panel row. Saving or leaving
 * the cell clears or defaults that letter. The drop-down button opens a movable MyControl window
 * instead of the grid's own popup. The letter K, P or Z picks the child panel that the shared
 * DalvofenBuilder builds into that window, and a window already open under the same name is
 * reloaded and reused. FormatValue shows stored text through Dict.NipFormatter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoCellRenderer : MyGridKropkiCellRenderer
   {
      public MyGridKontrPersoCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase grid, Syncfusion.Windows.Forms.Grid.GridCellModelBase cellModel)
         : base(grid, cellModel)
      {
      }

      /// <summary>
      /// Null becomes DBNull.Value. Trimmed text that parses is returned as a long, e.g. " 0042 "
      /// gives 42L, and text such as "12-34" is returned unchanged.
      /// </summary>
      public override object ControlValue
      {
         get
         {
            if (base.ControlValue == null)
            {
               return DBNull.Value;
            }

            long value;
            return long.TryParse(base.ControlValue.ToString().Trim(), out value) ? value : base.ControlValue;
         }
         set
         {
            base.ControlValue = value;
         }
      }

      /// <summary>
      /// After the base save, empty text clears "zlepr" unless DroppedKropki or
      /// PrzepisywanieZKropek is set on the panel. Filled text sets "K" only while "zlepr" is still
      /// DBNull, so an existing letter is kept.
      /// </summary>
      protected override bool OnSaveChanges()
      {
         bool result = base.OnSaveChanges();

         if (string.IsNullOrEmpty(TextBox.Text.Trim()) && !((MyGridDataBoundGrid)Grid).Panel.DroppedKropki)
         {
            if (!((MyGridDataBoundGrid)Grid).Panel.PrzepisywanieZKropek)
            {
               ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.SetCellValue("zlepr", DBNull.Value);
            }
         }
         else
         {
            if (!string.IsNullOrEmpty(TextBox.Text.Trim()) && ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue("zlepr") == DBNull.Value)
            {
               ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.SetCellValue("zlepr", "K");
            }
         }

         return result;
      }

      /// <summary>
      /// Repeats the empty-text clearing of "zlepr" when focus leaves the cell, but only while the
      /// panel controller is in edit mode.
      /// </summary>
      protected override bool OnDeactivating()
      {

         if (((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.IsEdit)
         {
            if (string.IsNullOrEmpty(TextBox.Text.Trim()))
            {
               if (!((MyGridDataBoundGrid)Grid).Panel.DroppedKropki)
               {
                  if (!((MyGridDataBoundGrid)Grid).Panel.PrzepisywanieZKropek)
                  {
                     ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.SetCellValue("zlepr", DBNull.Value);
                  }
               }
            }
         }

         return base.OnDeactivating();
      }

      public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
      {
         // The grid's own popup is always cancelled; the rest of the method opens or reuses a
         // separate window.
         e.Cancel = true;
         Control focusedControl = null;
         // The native focused handle is mapped back to a WinForms control, so focus already inside
         // a MyControl or MyTabControlAdv opens nothing.
         IntPtr handle = NativeMethods.GetFocus();
         if (handle != IntPtr.Zero)
            focusedControl = Control.FromHandle(handle);

         if (focusedControl is MyControl)
            return;

         if (focusedControl is MyTabControlAdv)
            return;

         // A missing "zlepr" turns into an empty string and, like any letter outside K, P and Z,
         // falls back to "K".
         string letter = (((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue("zlepr") ?? DBNull.Value).ToString();

         if (letter != "K" && letter != "P" && letter != "Z")
         {
            letter = "K";
         }

         MyControlPanel panel = ((MyGridDataBoundGrid)Grid).Panel;

         // The host is the nearest ancestor that is a MyForm, a movable MyControl or the form's
         // selected tab page. It stays null if none is found.
         Control parentControl = panel.Parent;

         while (parentControl != null)
         {
            if (parentControl is MyForm || parentControl is MyControl && ((MyControl)parentControl).MoveControl || parentControl is MyTabPageAdv && parentControl == panel.MyForm.TabControl.SelectedTab)
               break;
            parentControl = parentControl.Parent;
         }
         panel.MyForm.NoValidMyControl = true;
         
         // DroppedKropki stays set after the window opens, and OnSaveChanges and OnDeactivating
         // check it.
         panel.DroppedKropki = true;

         Cursor.Current = Cursors.WaitCursor;

         int colIndex = Grid.CurrentCell.ColIndex;
         if (colIndex == -1)
            return;

         // The screen column is mapped to its bound field before the bound-column list is read.
         string currentColumnName = ((MyGridDataBoundGrid)Grid).GridBoundColumns[((MyGridDataBoundGrid)Grid).Binder.ColIndexToField(colIndex)].MappingName;
         string currentDalvofenName = panel.PanelParams.Columns[currentColumnName].KropkiDalvofen;

         string childPanelName = string.Empty;

         switch (letter)
         {
            // For K, a KropkiDalvofen set on the column replaces the default "KSKONTR"; P and Z
            // always use fixed panel names.
            case "K":
               childPanelName = "KSKONTR";
               if (!string.IsNullOrEmpty(currentDalvofenName))
               {
                  childPanelName = currentDalvofenName;
               }
               break;
            case "P":
               childPanelName = "KSPRAC";
               break;
            case "Z":
               childPanelName = "KSZLEC";
               break;
         }

         // One window exists per panel, letter and column: panel "P1", letter "K" and column "nip"
         // give "P1_K_nip", so changing the letter opens a different window. The ContainsKey check
         // finds it again by this name.
         string childName = panel.Name + "_" + letter + "_" + currentColumnName;

         //SPRAWDZAM CZY PANEL JEST JUZ OTWARTY
         if (parentControl != null && parentControl.Controls.ContainsKey(childName))
         {
            // Data is reloaded unless settings mark the child's object as not loading data. The
            // record is then repositioned and the AfterLoadedData algorithms run before the window
            // is reopened.
            if (!SettingsHelper.IsPanelDontLoadData(((MyControl)parentControl.Controls[childName]).Panel.PanelParams.ObjectName))
            {
               ((MyControl)parentControl.Controls[childName]).Panel.ControlPanelController.ReloadData(forceReload: true, stayAtCurrentRec: true, forcePanel: false);
            }

            ((MyControl)parentControl.Controls[childName]).Panel.SetProperRecord();
            ((MyControl)parentControl.Controls[childName]).Panel.ControlPanelController.RunAlgorAv((int)MyConstantsHelper.MyControlAlgorsFlags.AfterLoadedData);
            ((MyControl)parentControl.Controls[childName]).OpenControl(true);
            ((MyControl)parentControl.Controls[childName]).Panel.CreateMasterText();
         }
         else
         {
            Rectangle bounds = LayoutHelper.Scale(new Rectangle(100, 100, 800, 500));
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

            // The builder is one shared instance. MyControl and ChildPanelName are set only around
            // this build and cleared afterwards, so later builds do not inherit them.
            DalvofenBuilder.GetInstance.MyControl = control;
            DalvofenBuilder.GetInstance.ChildPanelName = childPanelName;
            DalvofenBuilder.GetInstance.BuildDalvofen((IEdenControl)((MyGridDataBoundGrid)Grid).Panel, childPanelName, control);

            // Saved child geometry replaces the scaled 800x500 default only when both width and
            // height exceed 100.
            if (control.Panel.PanelParams.Width > 100 && control.Panel.PanelParams.Height > 100)
            {
               control.Bounds = new Rectangle(control.Panel.PanelParams.X, control.Panel.PanelParams.Y, control.Panel.PanelParams.Width, control.Panel.PanelParams.Height);
            }

            DalvofenBuilder.GetInstance.MyControl = null;
            DalvofenBuilder.GetInstance.ChildPanelName = null;
            
            if (!SettingsHelper.IsPanelDontLoadData(control.Panel.PanelParams.ObjectName))
            {
               control.Panel.ControlPanelController.ReloadData(forceReload: true, stayAtCurrentRec: true, forcePanel: false);
            }
            control.Panel.SetProperRecord();
            control.Panel.ControlPanelController.RunAlgorAv((int)MyConstantsHelper.MyControlAlgorsFlags.AfterLoadedData);

            control.Panel.MyControl = control;
            control.Panel.CreateMasterText();

            control.Name = childName;
            control.TextCaption = control.Panel.PanelParams.Tekst;
            control.Visible = true;
            control.BringToFront();
            // Next, the built panel is fetched from the control's children by childPanelName and
            // given grid focus.
            control.Focus();
            
            ((MyControlPanel)control.Controls[childPanelName]).SetGridFocus(true);
         }
         
         panel.MyForm.NoValidMyControl = false;
         Cursor.Current = Cursors.Default;
      }

      /// <summary>
      /// For a data-bound grid with non-empty text, the column's field VarView is passed to
      /// Dict.NipFormatter. Empty text or another grid type falls back to base formatting.
      /// </summary>
      protected override string FormatValue(string s, int colIndex)
      {
         MyGridDataBoundGrid g = Grid as MyGridDataBoundGrid;
         if (g != null)
         {
            string fieldName = (g).GridBoundColumns[(g).Binder.ColIndexToField(colIndex)].MappingName;
            short vw = g.Panel.PanelParams.Columns[fieldName].VarView;

            if (s.Length > 0)
            {
               return Dict.NipFormatter.Format(s, vw);
            }
         }

         return base.FormatValue(s, colIndex);
      }
   }
}
