/*
 * Builds the MI04DRU01 report of inventory surpluses and shortages. A00 names nine columns, runs
 * algorithm step 90, and stops unless IsSelect is set. It then runs step 91 with its header,
 * resets the t2 and t3 tables and the ilosc_r counter, and calls SqlSorti on "t" with order key 5.
 * If ilosc_r is still zero afterwards, it prints a "no inventory differences" notice with
 * signature lines, then formats columns p03, p05 and p07.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgInw
{
    public partial class MI04DRU01 : ReportBase
    {
        public void A00()
        {
            // The labels for p00–p08 are: position, index, name, unit of measure, price, counted
            // quantity, quantity from stock records, surpluses, shortages.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Indeks", true);
            ColumnHide("p02", "Nazwa", true);
            ColumnHide("p03", "Jednostka miary", true);
            ColumnHide("p04", "Cena", true);
            ColumnHide("p05", "Ilość ze spisu", true);
            ColumnHide("p06", "Ilość z kartotek", true);
            ColumnHide("p07", "Nadwyżki", true);
            ColumnHide("p08", "Niedobory", true);
            raport = "MI04DRU01";
            RunAlgor(raport, 90);
            // When IsSelect is false after step 90, the method returns before step 91, so nothing
            // is printed or formatted.
            if (!base.IsSelect)
            {
                return;
            }
            RunAlgor(raport, 91);
            Header(raport, 91);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            // ilosc_r is a class field, so it is reset here; otherwise a count left from an
            // earlier call could suppress the empty-result block below.
            ilosc_r = 0;
            TOrder = Tabl(new object[]
            {
                5
            });
            TKumul = Tabl(new object[]
            {
                0
            });
            SqlSorti("t", TOrder, TKumul);
            if (ilosc_r == 0)
            {
                LineMove(2, "s01");
                DruP(new string[]
                {
                    "s01",
                    "",
                    "Brak różnic inwentaryzacyjnych",
                    "",
                    "",
                    ""
                });
                LineMove(2, "s01");
                // The captions read "signature of the settling person" in slot 2 and "signature of
                // the materially responsible person" in slot 6.
                DruP(new string[]
                {
                    "s01",
                    "",
                    "Podpis osoby rozliczającej",
                    "",
                    "",
                    "",
                    "Podpis osoby materialnie odpowiedzialnej",
                    ""
                });
                // Printed with no LineMove, so the dotted lines in slots 3 and 6 come straight
                // after the captions.
                DruP(new string[]
                {
                    "s01",
                    "",
                    " ",
                    ". . . . . . . . . . . . . . . . . . . .",
                    "",
                    "",
                    " . . . . . . . . . . . . . . . . . . . . ."
                });
            }
            // These calls run whether or not the empty-result notice was printed, applying the
            // same arguments to each of p03, p05 and p07 for values 5 through 8.
            FormatDot("p03", 5, -2);
            FormatDot("p05", 5, -2);
            FormatDot("p07", 5, -2);
            FormatDot("p03", 6, -2);
            FormatDot("p05", 6, -2);
            FormatDot("p07", 6, -2);
            FormatDot("p03", 7, -2);
            FormatDot("p05", 7, -2);
            FormatDot("p07", 7, -2);
            FormatDot("p03", 8, -2);
            FormatDot("p05", 8, -2);
            FormatDot("p07", 8, -2);
        }
    }
}
