using Syncfusion.Windows.Forms.Grid;
using System.Runtime.Serialization;

namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// Cell model whose renderer is MyGridComboBoxCellRenderer; the protected constructor supports
    /// deserialization.
    /// </summary>
    public class MyGridComboBoxCellModel : GridDropDownCellModel
    {
        public MyGridComboBoxCellModel(GridModel grid) :
            base(grid)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridComboBoxCellRenderer(control, this);
        }

        #region Serialization

        /// <summary>
        /// Creates a new instance of <see cref="MyGridComboBoxCellModel"/> with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected MyGridComboBoxCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion
    }
}
