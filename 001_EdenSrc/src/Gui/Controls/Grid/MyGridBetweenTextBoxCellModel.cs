/*
 * Extends the text box cell model only by overriding which renderer it creates; the currency cell
 * model derives from this class and overrides that same method again.
 */
using System.Runtime.Serialization;


using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;



namespace Eden.Src.Gui.Controls.Grid

{
    public class MyGridBetweenTextBoxCellModel : MyGridTextBoxCellModel

    {

        #region constructors



        public MyGridBetweenTextBoxCellModel(GridModel grid)

            : base(grid)

        {

        }



        /// <summary>
        /// The renderer is built for the given control and receives this model, linking it to the
        /// model that created it.
        /// </summary>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)

        {

            return new MyGridBetweenTextBoxCellRenderer(control, this);

        }
        #endregion constructors

        #region serialization
        protected MyGridBetweenTextBoxCellModel(SerializationInfo info, StreamingContext context)

            : base(info, context)

        {

        }

        #endregion serialization

    }

}
