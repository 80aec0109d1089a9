/*
 * Cuts the row's account to the length given in TKumul20[0]; if anything remains, the row is
 * named, its Round columns are recomputed, and it is printed as p02 and summed into TW22.
 */
namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : QualaTro.Algor.ReportBase
    {
        public void A22()
        {
            TI = ToInt(TKumul20[0]);
        TW21[iKonto] = Substring(TW21[iKonto], 0, TI);

        if (TW21[iKonto] != "")
        {
            konto = t[9] + TW21[iKonto];
            A19();
            TW21[iNazwa] = TNazwa[0];
            iKol = 0;
            // Only entries 1 to 12 go to Alg, each paired with the next column from dk.
            foreach (var e in TKol)
            { k = ToInt(e) - 1; if (k >= 0 && k <= 11)
                {
                    Alg("kol" + e + "=" + TW21[dk + iKol]);
                    iKol = iKol + 1;
                }
            }
        iKol = 0;
        foreach (var e in TR20)
        {
            if (Contains(e, "Round"))
            { TW21[dk + iKol] = ToDecimal(Alg(e)); }
            iKol = iKol + 1;
        }
        DruTY("p02", TW21);
        lp_21 = 0;
        // When lp_22 is zero, TW22 starts from this row.
        if ((lp_22 == 0))
            TW22 = TablCopy(TW21);
        else
            TW22 = TW22 + TW21;

        lp_22 = lp_22 + 1;
        }

        }
    }
}
