/*
 * Cuts the account code in row TW24 to the length in TKumul20[3]; if any code remains, it prefixes
 * t[9], calls A19, takes the name, passes the row's columns to Alg, replaces the values of "Round"
 * expressions, prints the row with "p04" and adds it to the TW25 total.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {
        public void A25()
        {
            TI = ToInt(TKumul20[3]);
            TW24[iKonto] = Substring(TW24[iKonto], 0, TI);

            if (TW24[iKonto] != "")
            {
                konto = t[9] + TW24[iKonto];
                A19();
                TW24[iNazwa] = TNazwa[0];
                iKol = 0;
                foreach (var by in TKol)
                {
                    k = ToInt(by) - 1;
                    // Only column numbers 1 to 12 are used; skipped ones leave iKol unchanged, so
                    // for TKol "3","15","4" the expressions are kol3 = TW24[dk] and kol4 =
                    // TW24[dk+1].
                    if (k >= 0 && k <= 11)
                    {
                        Alg("kol" + by + "=" + TW24[dk + iKol]);
                        iKol = iKol + 1;
                    }
                }
                iKol = 0;

                foreach (var by in TR20)
                {
                    if (Contains(by, "Round"))
                        TW24[dk + iKol] = ToDecimal(Alg(by));
                    // iKol moves for every TR20 entry, so an entry with "Round" writes the slot at
                    // its own position.
                    iKol = iKol + 1;
                }
                DruTY("p04", TW24);
                lp_24 = 0;
                // The first row is copied with TablCopy and later rows are added to it.
                if (lp_25 == 0)
                    TW25 = TablCopy(TW24);
                else
                    TW25 = TW25 + TW24;
                lp_25 = lp_25 + 1;
            }
        }
    }
}
