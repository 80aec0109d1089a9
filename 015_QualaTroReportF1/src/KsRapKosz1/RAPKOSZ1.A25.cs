/*
 * Cuts the row's account in TW24 to a set length and takes the account name into TW24. It then
 * copies TW24's value columns into the kol0–kol11 fields, rounds columns by the TR20 formulas,
 * outputs the row with "p04" and adds it into the running total TW25.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
        #region Metody

        public void A25()
        {

            // TKumul20[3] sets how many leading characters of the account are kept; with TI 3,
            // "40112" becomes "401".
            TI = ToInt(TKumul20[3]);
            TW24[iKonto] = Substring(TW24[iKonto], 0, TI);
            // An account left empty skips the row, so nothing is output and TW25 stays unchanged.
            if (TW24[iKonto] != "")
            {
                konto = t[9] + TW24[iKonto];
                A19();
                TW24[iNazwa] = TNazwa[0];
                iKol = 0;
                // iKol advances on every TKol entry, even when k falls outside 0..11; a "3" at
                // position 1 sets kol2 from TW24[dk + 1].
                foreach (var kol in TKol)
                {
                    k = ToInt(kol) - 1;
                    if (k >= 0 && k <= 11)
                    {
                        if (k == 0)
                            kol0 = TW24[dk + iKol];
                        else if (k == 1)
                            kol1 = TW24[dk + iKol];
                        else if (k == 2)
                            kol2 = TW24[dk + iKol];
                        else if (k == 3)
                            kol3 = TW24[dk + iKol];
                        else if (k == 4)
                            kol4 = TW24[dk + iKol];
                        else if (k == 5)
                            kol5 = TW24[dk + iKol];
                        else if (k == 6)
                            kol6 = TW24[dk + iKol];
                        else if (k == 7)
                            kol7 = TW24[dk + iKol];
                        else if (k == 8)
                            kol8 = TW24[dk + iKol];
                        else if (k == 9)
                            kol9 = TW24[dk + iKol];
                        else if (k == 10)
                            kol10 = TW24[dk + iKol];
                        else if (k == 11)
                            kol11 = TW24[dk + iKol];
                    }
                    iKol = iKol + 1;
                }
                iKol = 0;
                // The kol fields are filled before this pass, so they keep the unrounded values.
                foreach (var l in TR20)
                {
                    if (Contains(l, "Round"))
                        TW24[dk + iKol] = ToDecimal(Alg(l));

                    iKol = iKol + 1;
                }
                DruTY("p04", TW24);
                lp_24 = 0;
                // When lp_25 is zero, TW25 starts as a copy of the row; later rows are summed into
                // it.
                if (lp_25 == 0)
                    TW25 = TablCopy(TW24);
                else
                    TW25 = TablSum(TW25, TW24);
                lp_25 = lp_25 + 1;
            }
        }

        #endregion
    }
}
