/*
 * Prints labels two per row and eight per page, each with its registration number, description and
 * a barcode of its id. A00 resets the shared counter i and the position x, y, loads the chosen
 * records through A90 and sorts them. A01 then draws one record from t at the current cell and
 * moves the position on, so A00 must run first.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.EvroVio
{
    public class BPKPS09DRU : ReportBase
    {
        public void A90()
        {
            // The id list in st goes straight into the IN clause, and rows come back ordered by
            // registration number.
            s1 = "SELECT  id,\r\n" +
                 "            \t\t\tcoalesce(nr_rejestracyjny,''),\r\n" +
                 "            \t\t\tcoalesce(opis,'')\r\n" +
                 "            \t  FROM zallelor_slurz\r\n" +
                 "            \t  WHERE id in (" + ToString(st) + ") order by nr_rejestracyjny";
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        public void A00()
        {
            st = GridSelRow("PKPS09");
            // With no grid rows selected, the current record's id is printed instead.
            if (IsEmpty(st))
            {
                T = ReadField("id");
                st = T[0];
            };
            i = 0; x = 0; y = 0;
            raport = "BPKPS09DRU";
            A90();
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()//Pri1Strona
        {
            // Odd counts go in the left column (x = 0), even counts in the right (x = 105). The
            // row advances by 74 only after an even count.
            i++;
            if (Mod(i, 2) == 1)
                x = 0;
            else
                x += 105;
            y1 = y;
            x1 = x;
            if (Mod(i, 2) == 0)
            {
                Draw("LIN", 0 + x, 74 + y, 105 + x, 74 + y, 0, 0, 0, 1);
            }
            else
            {
                Draw("LIN", 0, 74 + y, 105, 74 + y, 0, 0, 0, 1);
            };
            Draw("LIN", 105, 0 + y, 105, 74 + y, 0, 0, 0, 1);

            y1 = y + 10;
            // Centres text in the 105-wide cell: a width of 40 gives x1 = x + 32.5.
            x1 = x + (52.5 - ToInt(LengthText(t[1], "Verdana", 12, 1) / 2d));
            Draw("STR", t[1], "Verdana", 12, 1, 0, 0, 0, x1, y1, 0);
            y1 = y + 15;
            x1 = x + (52.5 - ToInt(LengthText(t[2], "Verdana", 12, 1) / 2d));
            Draw("STR", t[2], "Verdana", 12, 1, 0, 0, 0, x1, y1, 0);
            y1 = y + 25;
            x1 = x + 40;
            if (!IsEmpty(t[0]))
            {
                // The barcode is drawn only when an id exists; the white box then covers the
                // barcode's bottom 4 units.
                Draw("BAR", "0039", "%" + ToString(t[0]), x + 20, y + 70 - 40, 60, 30, 0);
                Draw("BOX", x + 20, y + 70 - 14, 60, 10, 255, 255, 255);
            };
            if (Mod(i, 2) == 0) y += 74;
            // After every 8 labels, four rows of 74, a new page starts at the top-left corner.
            if (Mod(i, 8) == 0)
            {
                NowaStrona();
                x = 0; y = 0;
            };
        }//Pri1Strona
        public override void Init()
        {
        }
    }
}//QualaTro.Report.M1.EvroVio
