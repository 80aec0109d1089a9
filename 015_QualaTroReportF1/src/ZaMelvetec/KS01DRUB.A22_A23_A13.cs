/*
 * Turns label numbers taken from nr_naklejki into x and y page offsets for one of two sheet
 * layouts, then calls a follow-up method with those offsets set. A22 uses a two-column grid 105 by
 * 74 and calls A42, while A23 and A13 use a two-column grid 115 by 43 and call A41. A22 and A23
 * handle one entry at index i and then advance i, so repeated calls walk the list in order. A13
 * walks entries 0 to il_petli - 1 in one call using its own counter and leaves i unchanged. All
 * three share the fields a, x, y, i, c and nr_naklejki.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class KS01DRUB : ReportBase
    {

        /// <summary>
        /// Strona: label 105x74, 8 labels
        /// </summary>
        public void A22()
        {
            // The entry at position i of nr_naklejki, split using c, is converted to a number and
            // stored in a as the label slot on the page.
            a = ToInt(Split(ToString(nr_naklejki), c, i));
            // Odd slots go to the left column (x 0) and even slots to the right (x 105); the row
            // is (slot - 1) / 2 and y is row * 74, so slot 5 gives row 2 and y 148. A slot outside
            // 1 to 8 matches no case, so x and y keep their values from the previous call.
            switch ((int)a) // label 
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
            }
            // A42 runs even when no case matched, using whatever x and y already hold.
            A42();
            // i = next label no
            i += 1;

        }
        /// <summary>
        /// Pdf: 115mmx43mm, 14-wsp
        /// Strona: = 7 rows* 2 columns= 14 pdf's' labels
        /// </summary>
        public void A23()
        {
            // Reads the slot the same way as A22, from position i of nr_naklejki.
            a = ToInt(Split(ToString(nr_naklejki), c, i));
            // Odd slots go to x 0 and even slots to x 115; y is ((slot - 1) / 2) * 43, so slot 11
            // gives row 5 and y 215. Slots outside 1 to 14 leave x and y unchanged.
            switch ((int)a) // label 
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
            }
            // Calling A41 before incrementing i keeps i on the entry just placed while A41 runs.
            A41();
            // i = next label no
            i += 1;

        }

        /// <summary>
        /// Pętla il_petli razy: labele 115x43, 7 rows * 2 columns
        /// </summary>
        public void A13()
        {
            // Reads il_petli entries in one pass; if il_petli is zero or negative, nothing is read
            // or placed.
            for (int counter
                    = 0;
                    counter
                    < il_petli;
                    counter++)
            {
                // Uses counter rather than i as the index, so entries are always read from
                // position 0 and the shared i is not moved.
                a = ToInt(Split(ToString(nr_naklejki), c, counter));
                switch ((int)a) // label 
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
                }
                // A41 is called once per entry, after x and y are set for that entry's slot.
                A41();
            }
        }

    }//end of class
}
