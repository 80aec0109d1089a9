/*
 * Places numbered items on a two-column grid and hands each placement to RunAlgor. Each method
 * reads a number through Split from nr_naklejki with separator c, converts it to an int in a, and
 * maps it to x and y. The methods share the fields a, x, y, c and i with the rest of the partial
 * class. A22 and A23 each handle one item per call and advance i. A13 handles il_petli items in a
 * single call and leaves i as it is.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class SR01DRUBS : ReportBase
    {
        /// <summary>
        /// Uses a grid of two columns and four rows, 105 apart across and 74 apart down, then runs
        /// algorithm 42.
        /// </summary>
        public void A22()
        {
            // Split gets the shared counter i, so repeated calls move through successive entries
            // of nr_naklejki.
            a = ToInt(Split(ToString(nr_naklejki), c, i));

            // Odd numbers go in the left column (x 0) and even numbers in the right column (x
            // 105). The row is (a-1)/2, multiplied by 74 to give y. For example, a 6 gives row 2,
            // which puts the item at x 105 and y 148.
            switch ((int)a)
            {
                case 1:
                    x = 0;
                    y = 0;
                    break;
                case 2:
                    x = 105;
                    y = 0;
                    break;
                case 3:
                    x = 0;
                    y = 74;
                    break;
                case 4:
                    x = 105;
                    y = 74;
                    break;
                case 5:
                    x = 0;
                    y = 148;
                    break;
                case 6:
                    x = 105;
                    y = 148;
                    break;
                case 7:
                    x = 0;
                    y = 222;
                    break;
                case 8:
                    x = 105;
                    y = 222;
                    break;
                // Numbers outside 1 to 8 change nothing, so x and y keep whatever values they had
                // before. RunAlgor still runs below.
                default:     
                    break;
            }
            // Runs only after a, x and y have been assigned for this item.
            RunAlgor("KS01DRUB", 42);

            // Moves i forward so the next call reads the following entry.
            i = i + 1;
        }

        /// <summary>
        /// Uses a grid of two columns and seven rows, 115 apart across and 43 apart down, then runs
        /// algorithm 41.
        /// </summary>
        public void A23()
        {
            a = ToInt(Split(ToString(nr_naklejki), c, i));

            // The row is (a-1)/2, multiplied by 43 to give y. For example, a 11 gives row 5, which
            // puts the item at x 0 and y 215.
            switch ((int)a)
            {
                case 1:
                    x = 0;
                    y = 0;
                    break;
                case 2:
                    x = 115;
                    y = 0;
                    break;
                case 3:
                    x = 0;
                    y = 43;
                    break;
                case 4:
                    x = 115;
                    y = 43;
                    break;
                case 5:
                    x = 0;
                    y = 86;
                    break;
                case 6:
                    x = 115;
                    y = 86;
                    break;
                case 7:
                    x = 0;
                    y = 129;
                    break;
                case 8:
                    x = 115;
                    y = 129;
                    break;
                case 9:
                    x = 0;
                    y = 172;
                    break;
                case 10:
                    x = 115;
                    y = 172;
                    break;
                case 11:
                    x = 0;
                    y = 215;
                    break;
                case 12:
                    x = 115;
                    y = 215;
                    break;
                case 13:
                    x = 0;
                    y = 258;
                    break;
                case 14:
                    x = 115;
                    y = 258;
                    break;
                // Numbers outside 1 to 14 leave x and y unchanged.
                default:
                    break;
            }

            RunAlgor("KS01DRUB", 41);

            i = i + 1;
        }


        /// <summary>
        /// Uses the same 14-cell layout as A23 but processes il_petli items in one pass. If
        /// il_petli is zero or negative, nothing runs.
        /// </summary>
        public void A13()
        {
            for (int asdf = 0; asdf < il_petli; asdf++)
            {
                // Reads with the loop index asdf, starting at 0, instead of i, so i is neither
                // read nor changed here.
                a = ToInt(Split(ToString(nr_naklejki), c, asdf));

                switch ((int)a)
                {
                    case 1:
                        x = 0;
                        y = 0;
                        break;
                    case 2:
                        x = 115;
                        y = 0;
                        break;
                    case 3:
                        x = 0;
                        y = 43;
                        break;
                    case 4:
                        x = 115;
                        y = 43;
                        break;
                    case 5:
                        x = 0;
                        y = 86;
                        break;
                    case 6:
                        x = 115;
                        y = 86;
                        break;
                    case 7:
                        x = 0;
                        y = 129;
                        break;
                    case 8:
                        x = 115;
                        y = 129;
                        break;
                    case 9:
                        x = 0;
                        y = 172;
                        break;
                    case 10:
                        x = 115;
                        y = 172;
                        break;
                    case 11:
                        x = 0;
                        y = 215;
                        break;
                    case 12:
                        x = 115;
                        y = 215;
                        break;
                    case 13:
                        x = 0;
                        y = 258;
                        break;
                    case 14:
                        x = 115;
                        y = 258;
                        break;
                    default:
                        break;
                }

                // Runs once per iteration, each time with the x and y of that iteration.
                RunAlgor("KS01DRUB", 41);
            }


        }
    }
}
