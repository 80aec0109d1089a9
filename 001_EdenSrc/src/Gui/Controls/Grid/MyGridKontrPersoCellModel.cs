/*
 * Grid cell model that keeps all behaviour of MyGridKropkiCellModel and changes only the renderer
 * the grid creates for its cells.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Data.Extensions;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridKontrPersoCellModel : MyGridKropkiCellModel
    {
        public MyGridKontrPersoCellModel(GridModel grid) : base(grid)
        {
            
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Each call builds a new renderer bound to this model.
            return new MyGridKontrPersoCellRenderer(control, this);
        }
        /// <summary>
        /// Deserialization constructor that hands the stored data to the base model.
        /// </summary>
        protected MyGridKontrPersoCellModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
