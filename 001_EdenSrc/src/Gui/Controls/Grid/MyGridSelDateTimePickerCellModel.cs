/*
 * Grid cell model for drop-down date cells that hands each grid control a
 * MyGridSelDateTimePickerCellRenderer and supports restoring from serialized data.
 */
using System.Runtime.Serialization;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridSelDateTimePickerCellModel : GridDropDownCellModel
    {
        public MyGridSelDateTimePickerCellModel(GridModel grid):base(grid) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridSelDateTimePickerCellRenderer(control, this);
        }

        protected MyGridSelDateTimePickerCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
