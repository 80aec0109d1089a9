/*
 * Grid cell model whose CreateRenderer gives the grid a MyGridKontrPersoSelectionCellRenderer
 * bound to this model.
 */
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
   public class MyGridKontrPersoSelectionCellModel : GridDropDownCellModel
   {
      public MyGridKontrPersoSelectionCellModel(GridModel grid)
         : base(grid)
      {
      }

      public override GridCellRendererBase CreateRenderer(GridControlBase control)
      {
         return new MyGridKontrPersoSelectionCellRenderer(control, this);
      }

      /// <summary>
      /// Deserialization constructor that passes state to GridDropDownCellModel.
      /// </summary>
      protected MyGridKontrPersoSelectionCellModel(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
      }
   }
}
