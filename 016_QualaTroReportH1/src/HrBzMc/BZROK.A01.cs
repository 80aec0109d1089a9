/*
 * Prints one data row of a report grouped by t[0], writing it into the paired p02 and p03 lines. A
 * change of group resets the totals, starts a page or header, and prints twelve label rows from
 * TRzym[1] to TRzym[12]. Each row then moves to its slot t[3] among them and adds its 14 values to
 * running totals.
 */
using QualaTro.Algor;
using Microsoft.Win32;

namespace QualaTro.Report.H1.HrBzMc /* BZROK */ {
    public partial class BZROK : ReportBase {

        public void A01() {
            // data
            Tdane1 = t[4];
            Tilosc_godz = t[5];
            var magazyn = t[6];
            var waluta = t[7];
            Tcolor = t[8];
            var date_start = t[9];
            THarUr = t[10];
            var account_year = t[11];

            // sortowanie
            new_sort = t[0];
            // Only the first row of each run of equal t[0] values runs this block.
            if (new_sort != old_sort)
            {
                old_sort = new_sort;
                sumDR0 = 0;
                TsumDR = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
                TsumGR = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);

                // STRONA Z NAGLOWKIEM
                if (b_strona)
                    NowaStrona();
                else
                    Header(raportShort, 91);
                // The first group gets Header, and every later group calls NowaStrona.
                b_strona = true;

                // obiekty
                p02L = Tabl(new object[47]); // lewa
                p03L = Tabl(new object[47]); // prawa
                p02C = Tabl(new object[36]);
                p03C = Tabl(new object[36]);
                var pozycja = t[3];
                for (int i = 1; i < 13; ++i)
                {
                    TT = Tabl(TRzym[i]);
                    TT = TablAddT(TT, TPuste);
                    DruT("p02", TT);
                    TT = Tabl("");
                    TT = TablAddT(TT, TPuste);
                    DruT("p03", TT);
                };
                // LineMove is given -12 to match the twelve label rows just printed, and mcx
                // restarts at 0 so slots count from the group's start.
                LineMove(-12, "p02");
                LineMove(-12, "p03");
                mcx = 0;
            }
            
            mcx += 1;
            // Skipped slots are passed over: if mcx was 2 and t[3] is 5, mcx becomes 3 and both
            // lines move by 2.
            if (mcx < t[3])
            {
                LineMove(t[3] - mcx, "p02");
                LineMove(t[3] - mcx, "p03");
            }
            mcx = t[3];
            p02C = Tabl(new object[2]);
            p02C = TablAddT(p02C, Tcolor);
            p03C = Tabl(new object[2]);
            p03C = TablAddT(p03C, Tcolor);

            //tab 2
            TT = Tabl(TRzym[t[3]], THarUr[0]);
            TT = TablAddT(TT, Tilosc_godz);
            TT = TablAddT(TT, magazyn);
            DruT("p02", TT);

            TT = Tabl("", "");
            TT = TablAddT(TT, account_year);
            TT = TablAddT(TT, waluta);

            for (int i = 33; i < 47; ++i)
            {
                // Columns 33 to 46 map to date_start[0] to date_start[13]; an empty string gives
                // 0, anything else gives 4.
                p03L[i] = (date_start[i - 33] == "") ? 0 : 4;
            };
            DruT("p03", TT);
            // suma
            for (int i = 0; i < 14; ++i)
            {
                TsumDR[i] += ToDecimal(waluta[i]);
                TsumGR[i] += ToDecimal(magazyn[i]);
            }
            // sumDR0 totals THarUr[1], while THarUr[0] was printed in p02.
            sumDR0 += ToDecimal(THarUr[1]);

        }

    }
}
