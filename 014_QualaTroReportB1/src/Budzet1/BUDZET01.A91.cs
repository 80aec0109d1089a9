/*
 * Draws the header block of each report page: four company lines from TFirma, a title, the report
 * month and year, two more company lines, a page-number field and the hely text. It then prints
 * the selection summary only the first time it is called, and ends with two rows of column
 * headings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw(
            "STR", "Preliminarz : Plan i Wykonanie",
            "Verdana", 13, 1, 0, 0, 0, 88, 14, 0);
            Draw(
            "STR", MiesiacRok(mcKala, rokKala),
                   "Verdana", 11, 1, 0, 0, 0, 115, 20, 0);
            Draw(
            "STR", TFirma[6],
                   "Verdana", 10, 1, 0, 0, 0, 200, 5, 0, 1);
            Draw(
            "STR", TFirma[7],
                   "Verdana", 10, 0, 0, 0, 0, 200, 10, .1);
            Draw(
            "NRS", "Strona + | Strona +/ *",
                   "Verdana", 11, 1, 0, 0, 0, 190, 20, 0, 1);

            Draw("STR", hely, "Verdana", 9, 0, 0, 0, 0, 5, 27, 0);


            LineMove(1, 26);
            if (selekcja)
            {
                DruSel();
                // Clearing the flag means later pages skip DruSel, so the selection summary
                // appears only once.
                selekcja = false;
            }

            // The first entry is the row tag; the other seven are column headings, in the same
            // order as the second row.
            DruP(new string[] {"p21",
                               "Konto",
                               "Opis",
                               "Plan",
                               "Wykonanie",
                               "Wykonanie",
                               "Pozostało do",
                               "Opis excel",
            });
            // Each cell here sits under the matching heading above: the plan and yearly-execution
            // columns get the year, and the monthly-execution column gets the month.
            DruP("p22", kony, "", ToString(rokKala) + " r.", "m-c " + ToString(mcKala), ToString(rokKala) + " r.", "wykonania", "");
        }
    } // class
} // namespace
