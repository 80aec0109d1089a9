/*
 * Places labels on a page by turning label numbers into x and y offsets on a two-column grid. Each
 * method reads entries from nr_naklejki, turned into text and split on c, converts each entry to a
 * number in a, sets x and y from it, and then calls a follow-up step. A11 and A21 use twelve slots
 * in six rows and call A41. A11 handles all il_petli entries at once, while A21 handles one entry
 * per call and moves the field i forward. A12 uses eight slots in four rows and calls RunAlgor
 * instead.
 */
namespace QualaTro.Report.F1.ZaMelvetec
{
    using QualaTro.Algor;
    using System.Drawing.Printing;

    /// <summary>
    /// Raport Drukuj wiele etykiet
    /// </summary>
    public partial class KS01DRUB : ReportBase
    {
        /// <summary>
        /// Walks the first il_petli entries; the loop variable i is local, so it hides the field i
        /// and leaves that field unchanged.
        /// </summary>
        public void A11()
        {
            for (int i = 0; i < il_petli; i++)
            { 
                // If the text splits into 3 and 8, iteration 0 gets a = 3 and iteration 1 gets a =
                // 8.
                a = ToInt(Split(ToString(nr_naklejki), c, i)); 
                // Odd slots go to the left column and even slots to the right, and each pair of
                // slots moves down by 48, so slot n gets y = 48 * ((n - 1) / 2); slot 7 gives y =
                // 144. A number outside 1 to 12 matches no case, so x and y keep the values from
                // the previous entry.
                switch ((int)a)
                {
                    case 1:
                        x = 0;//Lewa
                        y = 0;//Górna
                        break;
                    case 2:
                        x = 105;//Lewa
                        y = 0;//Górna
                        break;
                    case 3:
                        x = 0;//Lewa
                        y = 48;//Górna
                        break;
                    case 4:
                        x = 105;//Lewa
                        y = 48;//Górna
                        break;
                    case 5:
                        x = 0;//Lewa
                        y = 96;//Górna
                        break;
                    case 6:
                        x = 105;//Lewa
                        y = 96;//Górna
                        break;
                    case 7:
                        x = 0;//Lewa
                        y = 144;//Górna
                        break;
                    case 8:
                        x = 105;//Lewa
                        y = 144;//Górna
                        break;
                    case 9:
                        x = 0;//Lewa
                        y = 192;//Górna
                        break;
                    case 10:
                        x = 105;//Lewa
                        y = 192;//Górna
                        break;
                    case 11:
                        x = 0;//Lewa
                        y = 240;//Górna
                        break;
                    case 12:
                        x = 105;//Lewa
                        y = 240;//Górna
                        break;
                }//switch
                // A41 runs once for each entry, after that entry's x and y are set.
                A41();
            }
        }
        /// <summary>
        /// Handles a single entry per call, chosen by the field i rather than by a loop, so
        /// repeated calls step through the list; how many entries get placed depends on how often
        /// it is called.
        /// </summary>
        public void A21()
        {
            a = ToInt(Split(ToString(nr_naklejki), c, i));
            // Uses the same twelve-slot mapping as A11, with the same rule for numbers outside 1
            // to 12.
            switch ((int)a)
            {
                case 1:
                    x = 0;//Lewa
                    y = 0;//Górna
                    break;
                case 2:
                    x = 105;//Lewa
                    y = 0;//Górna
                    break;
                case 3:
                    x = 0;//Lewa
                    y = 48;//Górna
                    break;
                case 4:
                    x = 105;//Lewa
                    y = 48;//Górna
                    break;
                case 5:
                    x = 0;//Lewa
                    y = 96;//Górna
                    break;
                case 6:
                    x = 105;//Lewa
                    y = 96;//Górna
                    break;
                case 7:
                    x = 0;//Lewa
                    y = 144;//Górna
                    break;
                case 8:
                    x = 105;//Lewa
                    y = 144;//Górna
                    break;
                case 9:
                    x = 0;//Lewa
                    y = 192;//Górna
                    break;
                case 10:
                    x = 105;//Lewa
                    y = 192;//Górna
                    break;
                case 11:
                    x = 0;//Lewa
                    y = 240;//Górna
                    break;
                case 12:
                    x = 105;//Lewa
                    y = 240;//Górna
                    break;
            }//switch
            A41();
            // i is increased only after A41 returns, so it still holds the current entry's index
            // while A41 runs, and the next call reads entry i + 1.
            i += 1;
        }
        /// <summary>
        /// Works like A11, but uses a grid of eight slots in four rows.
        /// </summary>
        public void A12()
        {
            for (int i = 0; i < il_petli; i++)
            {
                a = ToInt(Split(ToString(nr_naklejki), c, i));
                // Rows here are 74 apart, so slot n gets y = 74 * ((n - 1) / 2); slot 6 gives 148.
                // Numbers outside 1 to 8 keep the previous x and y.
                switch ((int)a)
                {
                    case 1:
                        x = 0;//Lewa
                        y = 0;//Górna
                        break;
                    case 2:
                        x = 105;//Lewa
                        y = 0;//Górna
                        break;
                    case 3:
                        x = 0;//Lewa
                        y = 74;//Górna
                        break;
                    case 4:
                        x = 105;//Lewa
                        y = 74;//Górna
                        break;
                    case 5:
                        x = 0;//Lewa
                        y = 148;//Górna
                        break;
                    case 6:
                        x = 105;//Lewa
                        y = 148;//Górna
                        break;
                    case 7:
                        x = 0;//Lewa
                        y = 222;//Górna
                        break;
                    case 8:
                        x = 105;//Lewa
                        y = 222;//Górna
                        break;
                }//switch
                // Instead of A41, each entry calls RunAlgor with the report name and 42, after x
                // and y are set.
                RunAlgor("KS01DRUB", 42);
            }
        }
    }//KS01DRUB
}//ZaMelvetec
