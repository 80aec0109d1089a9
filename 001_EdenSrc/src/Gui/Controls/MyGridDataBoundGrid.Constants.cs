/*
 * Holds shared static colours, an icon painter and validation messages for the data-bound grid,
 * and exposes the base grid's cell-style lookup through IMyEdenGrid.
 */
using System.Drawing;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using QualaTro.Algor;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
    public partial class MyGridDataBoundGrid
        : GridDataBoundGrid , IMyEdenGrid
    {

        #region StaleIWartosci

        /// <summary>
        /// H2 is the lighter header background; H1 below is darker.
        /// </summary>
        private static readonly System.Drawing.Color BACKGROUND_COLOR_H2 =
            System.Drawing.Color.FromArgb(245, 240, 245);

        private static readonly System.Drawing.Color BACKGROUND_COLOR_H1
            = System.Drawing.Color.FromArgb(215, 210, 215);


        /// <summary>
        /// Icons come from the resources of the assembly containing MainForm, with "Eden." as the
        /// name prefix.
        /// </summary>
        private static readonly Syncfusion.Drawing.IconPaint ICON_PAINT =
            new Syncfusion.Drawing.IconPaint("Eden.", typeof(MainForm).Assembly);


        private static System.Drawing.Color c1 = System.Drawing.Color.FromArgb(75, 82, 100);
        private static System.Drawing.Color c2 = System.Drawing.Color.FromArgb(140, 150, 160);

        /// <summary>
        /// Static, so every grid instance shares one value.
        /// </summary>
        public static string TextShow { set; get; } = "" ;
        /// <summary>
        /// User-facing Polish messages for an empty required field and for a regex mismatch.
        /// </summary>
        public static string VAL_NOT_NULL_ERROR = "Pole musi zostać wypełnione";
        public static string VAL_REGEX_ERROR = "Podaj poprawną wartość";
        #endregion

        /// <summary>
        /// This read-only indexer is reachable only through IMyEdenGrid and returns whatever the
        /// base grid indexer returns.
        /// </summary>
        Syncfusion.Windows.Forms.Grid.GridStyleInfo IMyEdenGrid.this[int rowIndex, int colIndex]
        {
            get
            {
                return base[rowIndex, colIndex];
            }
        }
    }
}
