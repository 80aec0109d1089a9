/*
 * Lays out one page of a printed letter that removes an employee from the foreman post and
 * withdraws the foreman allowance. The page has an employer header block, the employee's details,
 * the removal text with its effective date and allowance percentage, and a signature block. Each
 * Draw call places text at a horizontal position and at the shared vertical cursor p, which
 * advances after each printed row. linie is set before each call to A19.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADODW : ReportBase
    {
        #region Tresc

        public void A10()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);
            // Shares row p with the first header line but sits at x 200 with an extra trailing
            // argument, putting the place and date on the header's first row.
            Draw("STR", TFirma[7] + ", dn. " + Format(datap, "dd.MM.yyyy") + " r.", "Verdana", 10, 0, 0, 0, 0, 200, p, 0, 1);

            p += 4;

            #region 1
            // Blank or whitespace-only entries 1 and 2 are skipped without advancing p, so the
            // next lines move up instead of leaving a gap.
            if (Length(Trim(TFirma[1])) > 0)
            {
                Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);
                p += 4;
            }
            #endregion

            #region 2
            if (Length(Trim(TFirma[2])) > 0)
            {
                Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);
                p += 4;
            }
            #endregion

            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);
            p += 4;

            Draw("STR", TFirma[4] + " " + TFirma[5], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);
            p += 4;

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 5, p, 0);

            // No p increment follows entry 6; linie is set to 7 right before A19 runs.
            linie = 7;
            A19();

            Draw("STR", "Pan(i)", "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            // Dotted leaders sit one unit below p, under the value drawn at x 103, just right of
            // the label column at 100.
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p + 1, 0, 0, 1);
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 103, p, 0);
            p += 5;

            Draw("STR", "Stanowisko", "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p + 1, 0, 0, 1);
            Draw("STR", t[4], "Courier New", 9, 1, 0, 0, 0, 103, p, 0);
            p += 5;

            Draw("STR", "Miejsce pracy", "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            Draw("STR", "............................................", "Courier New", 10, 0, 0, 0, 0, 100, p + 1, 0, 0, 1);
            Draw("STR", t[5], "Courier New", 9, 1, 0, 0, 0, 103, p, 0);

            linie = 3;
            A19();

            // The runs of spaces leave room for the date drawn at x 29 and the percentage drawn at
            // x 120, so changing this spacing means moving those coordinates too.
            Draw("STR", "Z dniem              odwołuję Pana(nią) ze stanowiska " +
                "brygadzisty, jednocześnie ", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            Draw("STR", "        ............", "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);
            Draw("STR", Format(data_p, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 29, p, 0);
            p += 5;

            Draw("STR", "pozbawiając dodatku brygadzistowskiego w wysokości       "
                + "% wynagrodzenia zasadniczego. ", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);

            Draw("STR", "                                                   .....",
                "Courier New", 10, 0, 0, 0, 0, 5, p + 1, 0, 0, 1);
            Draw("STR", this.procent_d, "Courier New", 10, 1, 0, 0, 0, 120, p, 0);

            linie = 8;
            A19();

            Draw("STR", "............................", "Courier New", 10, 0, 0, 0, 0, 110, p, 0);
            p += 5;

            Draw("STR", "   podpis pracodawcy lub    ", "Courier New", 9, 2, 0, 0, 0, 114, p, 0);
            p += 4;

            // This is the last line drawn, and p is not advanced after it.
            Draw("STR", "    osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 115, p, 0);
        }
        #endregion
    }
}
