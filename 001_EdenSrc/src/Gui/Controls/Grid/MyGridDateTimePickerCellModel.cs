/*
 * Grid cell model for a drop-down month-calendar cell that keeps the base behavior but returns
 * MyGridDateTimePickeCellRenderer whenever the grid asks for a renderer; the second constructor
 * restores the model from serialized data.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridDateTimePickerCellModel : GridDropDownMonthCalendarCellModel
    {
        #region Constructors

        public MyGridDateTimePickerCellModel(GridModel grid)
            : base(grid) { }

        public MyGridDateTimePickerCellModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridDateTimePickeCellRenderer(control, this);
        }
    }
}
