/*
 * Drives a drop-down cell in a MySelectionGrid that builds its child panel inside the grid's own
 * drop-down container, as a MyGridKontrPersoSelectionReportControl sized 1100x700. The "VAR_zlepr"
 * row picks the SELEKCJA panel. An existing control with the same name in the container is
 * reloaded rather than rebuilt, and the typed text is copied into its "_find" item. A newly built
 * panel gets an "F3 Wstaw" button that calls PrzepiszKropki, and SetValue and HidePopup close the
 * container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyGridCellRendererBase = Syncfusion.Windows.Forms.Grid.GridCellRendererBase;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls.ToolStrip;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionReportCellRenderer : MyGridDropDownCellRenderer
   {
      private MyToolButton wstawButton;
      private readonly Size size = new Size(1100, 700);
      /// <summary>
      /// Applied after the container shows and before base opens it, keeping the popup the same
      /// 1100x700 as the child control.
      /// </summary>
      private readonly Size dropDownSize = new Size(1100, 700);
      public MyGridKontrPersoSelectionReportCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase grid, Syncfusion.Windows.Forms.Grid.GridCellModelBase cellModel)
         : base(grid, cellModel)
      {
         DropDownPart = new Syncfusion.Windows.Forms.Grid.GridDropDownCellImp(this);
         DropDownButton = new MyGridCellButton(this);

         TextBox.TextChanged += TextBox_TextChanged;
      }

      /// <summary>
      /// Typing into an empty column 1 of the current row fills it with "="; a value already there
      /// is kept.
      /// </summary>
      private void TextBox_TextChanged(object sender, EventArgs e)
      {
         var cell = Grid.CurrentCell;
         if (!string.IsNullOrEmpty(TextBoxText) && string.IsNullOrEmpty(((MySelectionGrid)Grid)[cell.RowIndex, 1].CellValue.ToString()))
         {
            ((MySelectionGrid)Grid)[cell.RowIndex, 1].CellValue = "=";
         }
      }

      protected override void OnInitialize(int rowIndex, int colIndex)
      {
         // Unlike the other selection cell, this one starts editing on every initialization.
         base.OnInitialize(rowIndex, colIndex);

         Grid.CurrentCell.BeginEdit();
      }

      protected override void InitializeDropDownContainer()
      {
         base.InitializeDropDownContainer();

         var container = DropDownContainer;
      }

      protected override void OnBeginEdit()
      {
         base.OnBeginEdit();

         TextBox.SelectAll();
      }

      public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
      {
         base.DropDownContainerShowedDropDown(sender, e);

         DropDownContainer.Size = dropDownSize;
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
            return long.TryParse(base.ControlValue.ToString().Trim(), out value) ? value : base.ControlValue;
         }
         set
         {
            base.ControlValue = value;
         }
      }

      public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
      {
         string letter = "K";

         // The row whose column 6 holds "VAR_zlepr" sets the kind from the first character of its
         // column 2; if several match, the last one wins. An empty value there gives the contractor (K).
         for (int i = 1; i <= ((MySelectionGrid)Grid).RowCount; i++)
         {
            if (((MySelectionGrid)Grid)[i, 6].CellValue.ToString() == "VAR_zlepr")
            {
               string zlepr = ((MySelectionGrid)Grid)[i, 2].CellValue.ToString();
               letter = zlepr.Length > 0 ? zlepr[0].ToString() : "K";
            }
         }

         if (letter != "K" && letter != "P" && letter != "Z")
         {
            letter = "K";
         }

         Cursor.Current = Cursors.WaitCursor;

         // Without a current row, the method returns before anything is built.
         if (Grid.CurrentCell.RowIndex == -1)
            return;
         string currentColumnName = ((MySelectionGrid)Grid)[Grid.CurrentCell.RowIndex, 6].CellValue.ToString();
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

         string gridName = ((MyGridCellRendererBase)this).Grid.Name;
         // The key uses the grid name: grid "G1", letter "Z" and column "kod" give "G1_Z_kod". It
         // is looked up only among the container's controls.
         string childName = gridName + "_" + letter + "_" + currentColumnName;

         MyGridKontrPersoSelectionReportControl control =
            this.DropDownContainer.Controls[childName] as MyGridKontrPersoSelectionReportControl;

         if (control != null)
         {
            // Reloading with stayAtCurrentRec false and forcePanel true refreshes the existing
            // control before it is brought forward.
            control.Panel.ControlPanelController.ReloadData(forceReload: true, stayAtCurrentRec: false, forcePanel: true);
            control.BringToFront();
            control.Focus();

            var findItem = control.Panel.ToolStrips[0].Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name.EndsWith("_find"));
            if (findItem != null)
               findItem.Text = TextBoxText;
         }
         else
         {
            // The new control takes the form found from the grid's parent together with this
            // renderer; its constructor also sets that form's Tag to the grid.
            control = new MyGridKontrPersoSelectionReportControl((MyForm)((MyGridCellRendererBase)this).Grid.Parent.FindForm(), this);

            control.Size = size;
            this.DropDownContainer.Controls.Add((Control)control);

            DalvofenBuilder.GetInstance.ChildPanelName = childPanelName;
            // The grid's parent's parent is cast to IEdenControl as the parent for the build. Only
            // ChildPanelName is set on the shared builder here, and both builder fields are
            // cleared afterwards.
            DalvofenBuilder.GetInstance.BuildDalvofen((IEdenControl)((MyGridCellRendererBase)this).Grid.Parent.Parent, childPanelName, control);

            MyControlPanel panel = DalvofenBuilder.FindBottomControl(control, typeof(MyControlPanel)) as MyControlPanel;

            // The button is added only when a MyControlPanel is found under the new control, and
            // wstawButton keeps the last one created.
            if (panel != null)
            {
               ControlParams p = new ControlParams();
               p.Image = "olowek1";
               wstawButton = new MyToolButton(p, panel.ToolStrips[0]) { Alignment = ToolStripItemAlignment.Right, Panel = panel, Text = "F3 Wstaw", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
               panel.ToolStrips[0].Items.Add(wstawButton);
               wstawButton.Click += WstawButtonClick;
            }

            DalvofenBuilder.GetInstance.MyControl = null;
            DalvofenBuilder.GetInstance.ChildPanelName = null;

            // Naming the control childName before reloading lets the next drop-down find it in the
            // container.
            control.Name = childName;
            control.Visible = true;
            control.Panel.ControlPanelController.ReloadData(forceReload: true, stayAtCurrentRec: false, forcePanel: true);
            control.BringToFront();
            control.Focus();

            var findItem = control.Panel.ToolStrips[0].Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name.EndsWith("_find"));
            if (findItem != null)
               findItem.Text = TextBoxText;
         }

         // The container is resized before base opens it and again after it is shown.
         DropDownContainer.Size = dropDownSize;
         base.DropDownContainerShowingDropDown(sender, e);

         Cursor.Current = Cursors.Default;
      }

      private void WstawButtonClick(object sender, EventArgs e)
      {
         var toolButton = sender as MyToolButton;
         // PrzepiszKropki runs only when neither the child panel nor any edit panel reported by
         // EdenControlsEventMethods is in edit mode.
         if (toolButton != null && !toolButton.Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditPanel())
         {
            toolButton.Panel.PrzepiszKropki();
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Detaches the click handler from the button held in wstawButton before the base renderer
         // is disposed.
         if (disposing && wstawButton != null)
         {
            wstawButton.Click -= WstawButtonClick;
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Ustawia wartość w kontrolce
      /// </summary>
      /// <param name="value"></param>
      public void SetValue(object value)
      {
         this.TextBox.Text = value.ToString();
         ((MyGridDropDownCellRenderer)this).DropDownContainer.HidePopup();
      }

      /// <summary>
      /// Ukrywa kontrolkę
      /// </summary>
      public void HidePopup()
      {
         ((MyGridDropDownCellRenderer)this).DropDownContainer.HidePopup();
      }
   }
}
