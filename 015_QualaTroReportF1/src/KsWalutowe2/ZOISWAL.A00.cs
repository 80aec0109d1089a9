/*
 * Normalizes the report's selection options, then starts a sort over t1: defaults and clamps p31
 * and p32, picks A95 or A90, resets totals and header state, and calls SqlSorti.
 */
using System.Collections.Generic;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        public void A00()
        {
            wersjad = (IsEmpty(wersjad)) ? true : wersjad;
            TN = RMArchiw("F1",roka,mca);
            if ((idfirm == "WPK") && TN && wersjad)
            {
                // For WPK when RMArchiw is true, the buffered-data option is turned off and the
                // printer's selection row is updated to match.
                wersjad = false;
                ((List<List<dynamic>>)GetPrinter().TabelkaSelekcji).Find(x => x[1] == "Drukować dane +Bufor")[3] = wersjad;
            }
            wersja1 = (IsEmpty(wersja1)) ? false : wersja1;
            wersja2 = (IsEmpty(wersja2)) ? false : wersja2;
            if (IsEmpty(p31)) p31 = 16;
            if (IsEmpty(p32)) p32 = 3;

            // Keeps p31 in 3..16, and p32 in 1..16 and not above p31; p31=5, p32=9 gives p32=5.
            p31 = ((p31 < 3) || (p31 > 16)) ? 16 : p31;
            p32 = ((p32 < 1) || (p32 > 16)) ? 3 : p32;
            p32 = (p31 < p32) ? p31 : p32;

            if (ToBool(wersja2)) wersja1 = true;
            if (ToBool(wersja1)) A95(); else A90();
            tb = Tabl(new object[] { "", "", "", 0, 0, 0, 0, 0, 0, 0, 0 });
            tk = Tabl(new object[] { "", "", "", 0, 0, 0, 0, 0, 0, 0, 0 });
            konto_old = "";
            pocz_rap = @"Poczatek raportu";
            kon_rap = "";
            selekcja = true; Header(raportShort, 91); selekcja = false;
            Footer(raportShort, 92);
            lp_2 = 0;
            tp = Tabl(new object[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 });

            // After clamping, the else branch means p31 equals p32, so the sort uses one column
            // and one level.
            if (p31 > p32)
            {
                TOrder = Tabl(new object[] { 1, 0, 3 });
                TKumul = Tabl(p31, p32, 0);
                SqlSorti(@"t1", TOrder, TKumul, 1);
            }
            else
            {
                TOrder = Tabl(new object[] { 0 });
                TKumul = Tabl(p32, 0);

                SqlSorti(@"t1", TOrder, TKumul, 11);
            }
        }
    }
}
