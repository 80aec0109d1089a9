/*
 * Grid cell model whose CreateRenderer returns a MyGridKontrPersoSelectionReportCellRenderer tied
 * to this model.
 */
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionReportCellModel : GridDropDownCellModel
   {
      public MyGridKontrPersoSelectionReportCellModel(GridModel grid)
         : base(grid)
      {
      }

      public override GridCellRendererBase CreateRenderer(GridControlBase control)
      {
         return new MyGridKontrPersoSelectionReportCellRenderer(control, this);
      }

      /// <summary>
      /// Deserialization constructor that passes state to the base model.
      /// </summary>
      protected MyGridKontrPersoSelectionReportCellModel(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
      }
   }
}
