/*
 * Defines a drop-down grid cell type whose button bar is 14 by 14 pixels, whether the model is
 * built for a grid or restored by deserialization, and whose drawing is done by a
 * KontoCellRenderer made for each grid control.
 */
namespace Eden.Src.Gui.Controls.Grid
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.Serialization;
	using Syncfusion.Windows.Forms;
	using Syncfusion.Windows.Forms.Grid;

    /// <summary>
    /// Konto.
    /// </summary>
	public class KontoCellModel : GridDropDownCellModel {

	    // deserialization constructor.
	    protected KontoCellModel(SerializationInfo info, StreamingContext context) : base(info, context) {
            // Set here as well because deserialization runs this constructor and not the public
            // one, so the button size would otherwise not be applied.
            this.ButtonBarSize = new System.Drawing.Size(14, 14); 
		}

		public KontoCellModel(GridModel grid) : base (grid) {
            this.ButtonBarSize = new System.Drawing.Size(14, 14);
        }

		public override GridCellRendererBase CreateRenderer(GridControlBase control) {
			return new KontoCellRenderer(control, this);
		}
	}
}
