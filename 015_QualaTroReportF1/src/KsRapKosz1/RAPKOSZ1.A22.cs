/*
 * Builds and prints one summary row from the current row TW21. The account field is cut to the
 * length held in TKumul20[0], and a row is handled only if some account text remains. For such a
 * row, A19 is called with the prefixed account, the name comes from TNazwa[0], values starting at
 * offset dk are copied into kol0–kol11, and fields whose TR20 expression contains "Round" are
 * recalculated. The row is then printed as "p02" and added to the running total TW22.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
        public void A22()
        {
            TI = ToInt(TKumul20[0]);
            // Keeps the first TI characters; for example, TI = 4 turns "123456" into "1234".
            TW21[iKonto] = Substring(TW21[iKonto], 0, TI);
            // If the account is empty, nothing is printed and nothing is added to TW22.
            if (TW21[iKonto] != "")
            {
                konto = t[9] + TW21[iKonto];
                A19();
                // TNazwa[0] is read only after A19 has run for the new konto.
                TW21[iNazwa] = TNazwa[0];
                iKol = 0;
                foreach (var s in TKol)
                {
                    // TKol holds column numbers that start at 1. For example, an entry of "3"
                    // gives k = 2, so kol2 = TW21[dk + iKol].
                    k = ToInt(s) - 1;
                    if (k >= 0 && k <= 11)
                    {
                        if (k == 0) { kol0 = TW21[dk + iKol]; }
                        else
                            if (k == 1) { kol1 = TW21[dk + iKol]; }
                            else
                                if (k == 2) { kol2 = TW21[dk + iKol]; }
                                else
                                    if (k == 3) { kol3 = TW21[dk + iKol]; }
                                    else
                                        if (k == 4) { kol4 = TW21[dk + iKol]; }
                                        else
                                            if (k == 5) { kol5 = TW21[dk + iKol]; }
                                            else
                                                if (k == 6) { kol6 = TW21[dk + iKol]; }
                                                else
                                                    if (k == 7) { kol7 = TW21[dk + iKol]; }
                                                    else
                                                        if (k == 8) { kol8 = TW21[dk + iKol]; }
                                                        else
                                                            if (k == 9) { kol9 = TW21[dk + iKol]; }
                                                            else
                                                                if (k == 10) { kol10 = TW21[dk + iKol]; }
                                                                else
                                                                    if (k == 11) { kol11 = TW21[dk + iKol]; }
                        // iKol moves forward only when k is from 0 to 11, so out-of-range entries
                        // do not use up a value slot.
                        iKol += 1;
                    }
                }
                iKol=0;
                // In this loop iKol moves forward for every TR20 entry, so entry i always matches
                // TW21[dk + i].
                foreach (var String1 in TR20)
                {
                    if ((Contains(String1, "Round")))
                    {
                        TW21[dk + iKol] = ToDecimal(Alg(String1));
                    }
                    iKol += 1;
                }
                DruTY("p02", TW21);
                // The first row is copied into TW22 and later rows are summed into it, while lp_22
                // counts the rows added.
                lp_21 = 0; if ((lp_22 == 0)) { TW22 = TablCopy(TW21); } else { TW22=TablSum(TW22, TW21); }; lp_22 += 1;
            }
        }
    }
}
