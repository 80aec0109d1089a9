/*
 * Places numbered labels on a page as a two-column grid: each label number drawn from nr_naklejki
 * is turned into an x, y offset, and RunAlgor is then called with that offset held in the shared
 * fields x and y. A11 and A12 walk all il_petli numbers in one call, using 12 and 8 slots. A21
 * handles one number per call and moves the shared counter i on, so the caller must call it
 * repeatedly and reset i itself. The slot offsets are read through the fields, so RunAlgor must
 * run right after x and y are set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class SR01DRUBS : ReportBase
    {
        /// <summary>
        /// Lays out all il_petli labels on the 12-slot grid: the two columns are 105 apart and the
        /// six rows are 48 apart, and algorithm 41 runs once per label.
        /// </summary>
        public void A11()
        {
            // iI is the index passed to Split, so nr_naklejki must hold at least il_petli entries
            // separated by c.
            for (var iI = 0; iI < il_petli; iI++)
            {
                a = ToInt(Split(ToString(nr_naklejki), c, iI));
                // Odd numbers go to the left column (x 0) and even numbers to the right (x 105);
                // the row is (n-1)/2 times 48. For example, 5 gives row 2, so x 0 and y 96. With
                // no default case, any number outside 1 to 12 keeps the x and y of the previous
                // label.
                switch ((int)a)
                {
                    case 1:
                        {
                            x = 0;
                            y = 0;
                            break;
                        }
                    case 2:
                        {
                            x = 105;
                            y = 0;
                            break;
                        }
                    case 3:
                        {
                            x = 0;
                            y = 48;
                            break;
                        }
                    case 4:
                        {
                            x = 105;
                            y = 48;
                            break;
                        }
                    case 5:
                        {
                            x = 0;
                            y = 96;
                            break;
                        }
                    case 6:
                        {
                            x = 105;
                            y = 96;
                            break;
                        }
                    case 7:
                        {
                            x = 0;
                            y = 144;
                            break;
                        }
                    case 8:
                        {
                            x = 105;
                            y = 144;
                            break;
                        }
                    case 9:
                        {
                            x = 0;
                            y = 192;
                            break;
                        }
                    case 10:
                        {
                            x = 105;
                            y = 192;
                            break;
                        }
                    case 11:
                        {
                            x = 0;
                            y = 240;
                            break;
                        }
                    case 12:
                        {
                            x = 105;
                            y = 240;
                            break;
                        }
                }

                // Called on every pass, even when the number matched no case, so such a label is
                // drawn at the previous offset.
                RunAlgor("KS01DRUB", 41);
            }
        }
        
        /// <summary>
        /// Places a single label on the same 12-slot grid as A11, taking its index from the shared
        /// field i instead of a local loop.
        /// </summary>
        public void A21()
        {
            // The index comes from i, which persists between calls, so each call reads the next
            // entry of nr_naklejki.
            a = ToInt(Split(ToString(nr_naklejki), c, i));
            // The slot mapping is the same as in A11: 12, for example, gives row 5, so x 105 and y
            // 240.
            switch ((int)a)
            {
                case 1:
                    {
                        x = 0;
                        y = 0;
                        break;
                    }
                case 2:
                    {
                        x = 105;
                        y = 0;
                        break;
                    }
                case 3:
                    {
                        x = 0;
                        y = 48;
                        break;
                    }
                case 4:
                    {
                        x = 105;
                        y = 48;
                        break;
                    }
                case 5:
                    {
                        x = 0;
                        y = 96;
                        break;
                    }
                case 6:
                    {
                        x = 105;
                        y = 96;
                        break;
                    }
                case 7:
                    {
                        x = 0;
                        y = 144;
                        break;
                    }
                case 8:
                    {
                        x = 105;
                        y = 144;
                        break;
                    }
                case 9:
                    {
                        x = 0;
                        y = 192;
                        break;
                    }
                case 10:
                    {
                        x = 105;
                        y = 192;
                        break;
                    }
                case 11:
                    {
                        x = 0;
                        y = 240;
                        break;
                    }
                case 12:
                    {
                        x = 105;
                        y = 240;
                        break;
                    }
            }

            RunAlgor("KS01DRUB", 41);
            // Advancing i only after RunAlgor means the algorithm still sees the index of the
            // label it is drawing. Nothing here resets i.
            i += 1;
        }

        /// <summary>
        /// Lays out the labels on an 8-slot grid of four rows with a taller row pitch of 74, and
        /// runs algorithm 42 instead of 41.
        /// </summary>
        public void A12()
        {
            for (var iI = 0; iI < il_petli; iI++)
            {
                a = ToInt(Split(ToString(nr_naklejki), c, iI));
                // The row is (n-1)/2 times 74. For example, 8 gives row 3, so x 105 and y 222.
                // Numbers 9 to 12, which are valid in A11, match no case here and keep the
                // previous offset.
                switch ((int)a)
                {
                    case 1:
                        {
                            x = 0;
                            y = 0;
                            break;
                        }
                    case 2:
                        {
                            x = 105;
                            y = 0;
                            break;
                        }
                    case 3:
                        {
                            x = 0;
                            y = 74;
                            break;
                        }
                    case 4:
                        {
                            x = 105;
                            y = 74;
                            break;
                        }
                    case 5:
                        {
                            x = 0;
                            y = 148;
                            break;
                        }
                    case 6:
                        {
                            x = 105;
                            y = 148;
                            break;
                        }
                    case 7:
                        {
                            x = 0;
                            y = 222;
                            break;
                        }
                    case 8:
                        {
                            x = 105;
                            y = 222;
                            break;
                        }
                }

                // Algorithm 42 goes with this 74-unit grid. Keep the pair together when changing
                // either the number or the layout.
                RunAlgor("KS01DRUB", 42);
            }
        }
        
  }
}
