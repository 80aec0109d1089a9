/*
 * Cell model that keeps the text box cell model's behavior and only changes which renderer draws
 * its cells, creating a memo renderer instead.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Runtime.Serialization;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridMemoCellModel : MyGridTextBoxCellModel
    {
        public MyGridMemoCellModel(GridModel grid) : base(grid)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridMemoCellRenderer(control, this);
        }

        /// <summary>
        /// Deserialization constructor that hands the stored state to the base model to restore.
        /// </summary>
        protected MyGridMemoCellModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
