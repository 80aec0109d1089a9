/*
 * A UserControl that the report cell renderer places in its drop-down container as the parent for
 * the built child panel. It exposes the owning MyForm, the renderer and the MyControlPanel found
 * under it, and forwards the IEdenControl Name, Enabled and Visible to the WinForms properties.
 */
using System.Windows.Forms;
using MyGridCellRendererBase = Syncfusion.Windows.Forms.Grid.GridCellRendererBase;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionReportControl : UserControl, IEdenControl
   {
      private readonly MyForm myForm;

      private MyControlPanel panel;

      public MyGridKontrPersoSelectionReportControl(MyForm myForm, MyGridKontrPersoSelectionReportCellRenderer renderer)
      {
         this.myForm = myForm;
         // The form's Tag is replaced with the renderer's grid, so the form refers to the grid
         // this control serves.
         this.myForm.Tag = ((MyGridCellRendererBase)renderer).Grid;
         Renderer = renderer;
      }

      public void AddChild(IEdenControl child, int tryb)
      {
         // Each child is cast to Control and added to this control's Controls.
         this.Controls.Add((Control)child);
      }

      #region IMyControl Members

      public MyForm MyForm
      {
         get
         {
            return myForm;
         }
      }

      public MyControlPanel Panel
      {
         get
         {
            // The panel is cached once found; a null result leaves the next read to search again.
            return panel ?? (panel = (MyControlPanel)DalvofenBuilder.FindBottomControl(this, typeof(MyControlPanel)));
         }
      }

      public MyGridKontrPersoSelectionReportCellRenderer Renderer
      {
         get;
         private set;
      }

      #endregion

      #region IMyObjWControl Members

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

      bool IEdenControl.Enabled
      {
         get
         {
            return Enabled;
         }
         set
         {
            Enabled = value;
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
      #endregion
   }
}
