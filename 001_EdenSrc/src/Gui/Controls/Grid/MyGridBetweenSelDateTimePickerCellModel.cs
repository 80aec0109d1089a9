/*
 * Cell model for a date-range drop-down: CreateRenderer gives each grid control a
 * MyGridBetweenSelDateTimePickerCellRenderer, and the protected constructor restores the model
 * through base deserialization.
 */
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridBetweenSelDateTimePickerCellModel : GridDropDownCellModel
    {
        public MyGridBetweenSelDateTimePickerCellModel(GridModel grid)
            : base(grid)
        { }

        public override GridCellRendererBase CreateRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase control)
        {
            return new MyGridBetweenSelDateTimePickerCellRenderer(control, this);
        }

        protected MyGridBetweenSelDateTimePickerCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
