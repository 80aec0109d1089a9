/*
 * A grid cell model that keeps the text box cell model's behaviour and changes only which renderer
 * each grid control gets for its cells.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridCurrencyCellModel : MyGridTextBoxCellModel
    {
		public MyGridCurrencyCellModel(GridModel grid)
            : base(grid)
		{
			
		}

		/// <summary>
		/// Each control gets a new currency renderer tied to this model.
		/// </summary>
		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
            return new MyGridCurrencyCellRenderer(control, this);
		}

        protected MyGridCurrencyCellModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // used by serialization methods
        }
    }
}
