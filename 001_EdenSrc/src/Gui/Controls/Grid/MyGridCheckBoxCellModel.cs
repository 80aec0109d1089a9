/*
 * Grid cell model for check-box cells that hands each grid control a MyGridCheckBoxCellRenderer
 * and can be restored from serialized data through its protected constructor.
 */
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridCheckBoxCellModel : GridCheckBoxCellModel
    {
        public MyGridCheckBoxCellModel(GridModel grid)
            : base(grid)
        {
            
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridCheckBoxCellRenderer(control, this);
        }

        protected MyGridCheckBoxCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
