/*
 * Grid cell model that keeps all of the between text box cell model's behaviour and differs only
 * in which renderer it creates.
 */
using System.Runtime.Serialization;


using Syncfusion.Windows.Forms.Grid;



namespace Eden.Src.Gui.Controls.Grid

{
    public class MyGridBetweenCurrencyCellModel : MyGridBetweenTextBoxCellModel

    {

        #region constructors

        public MyGridBetweenCurrencyCellModel(GridModel grid)

            : base(grid)

        {

        }



        public override GridCellRendererBase CreateRenderer(GridControlBase control)

        {

            return new MyGridBetweenCurrencyCellRenderer(control, this);

        }
        #endregion constructors

        #region serialization

        /// <summary>
        /// Deserialization constructor; this class adds no state of its own, so it only forwards
        /// the serialization data up the base chain.
        /// </summary>
        protected MyGridBetweenCurrencyCellModel(SerializationInfo info, StreamingContext context)

            : base(info, context)

        {

        }

        #endregion serialization

    }

}
