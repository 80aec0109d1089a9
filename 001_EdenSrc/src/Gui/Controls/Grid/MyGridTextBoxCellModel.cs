/*
 * A text box cell model that keeps all base behaviour but renders its cells with
 * MyGridTextBoxCellRenderer, passing itself to that renderer.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridTextBoxCellModel: GridTextBoxCellModel
    {
        public MyGridTextBoxCellModel(GridModel grid)
            : base(grid)
        {
        }

        #region Properties

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridTextBoxCellRenderer(control, this);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Deserialization constructor that passes info and context to the base model.
        /// </summary>
        protected MyGridTextBoxCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    } // *** eof class MyGridTextBoxCellModel ***
}
