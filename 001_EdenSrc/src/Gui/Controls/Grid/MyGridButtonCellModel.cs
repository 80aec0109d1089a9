/*
 * Grid push-button cell model that adds one behavior: it gives the grid a MyGridButtonCellRenderer
 * for drawing and clicks, and keeps a protected constructor for deserialization.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Runtime.Serialization;

namespace Eden.Src.Gui.Controls.Grid {
    public class MyGridButtonCellModel : GridPushButtonCellModel {
        public MyGridButtonCellModel(GridModel grid)
            : base(grid) {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) {
            return new MyGridButtonCellRenderer(control, this);
        }

        protected MyGridButtonCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
