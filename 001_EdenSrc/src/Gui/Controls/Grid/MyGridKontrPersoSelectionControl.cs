/*
 * A UserControl that takes child controls through AddChild. It exposes its MyForm, the selection
 * renderer passed in, and the MyControlPanel that DalvofenBuilder.FindBottomControl locates under
 * it, while its IEdenControl members forward to the WinForms Name, Enabled and Visible.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionControl : UserControl, IEdenControl
   {
      private readonly MyForm myForm;

      private MyControlPanel panel;

      public MyGridKontrPersoSelectionControl(MyForm myForm, MyGridKontrPersoSelectionCellRenderer renderer)
      {
         this.myForm = myForm;
         Renderer = renderer;
      }

      /// <summary>
      /// Each child is cast to Control and added to this control's Controls.
      /// </summary>
      public void AddChild(IEdenControl child, int tryb)
      {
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

      /// <summary>
      /// The lookup result is cached only once it is non-null; while no panel exists, each read
      /// searches again.
      /// </summary>
      public MyControlPanel Panel
      {
         get
         {
            return panel ?? (panel = (MyControlPanel)DalvofenBuilder.FindBottomControl(this, typeof(MyControlPanel)));
         }
      }

      public MyGridKontrPersoSelectionCellRenderer Renderer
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
