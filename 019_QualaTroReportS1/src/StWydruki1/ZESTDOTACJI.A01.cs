/*
 * Builds one report row: when kont_kosz is set it loads the month's cost split for the item, then
 * optionally swaps in alternate amounts, picks a description by cumulation mode and adds the same
 * four amounts to the detail and summary sections.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    // "StWydruki1.ZESTDOTACJI"
    public partial class ZESTDOTACJI : ReportBase
    {
        public void A01()
        {
            if (kont_kosz)
            {     //-wykonuj tylko, gdy pokazac tylko koszt

                // Query is keyed by the item id in t1[33] plus the year and month.
                SqlSetCommand("SELECT konto,procent,mc_kal "
                + " FROM st_koszt where id_st_stewi=:_id and rok_kal=:_roki and mc_kal=:_mies", (ushort)0);
                SqlAddParameter("_id", t1[33]);
                SqlAddParameterT<short>("_roki", roki);
                SqlAddParameterT<short>("_mies", mies);
                SqlOpenQuery(10);
                TOrder = Tabl(0); TKumul = Tabl(0);
                SqlSorti(10, "t10", TOrder, TKumul, 20);
            }

            // An empty bo counts as false.
            bo = IsEmpty(bo) ? false : bo;
            if (bo) {
                t1[4] = t1[25]; t1[5] = t1[26];
                // With bo set, column 7 is t1[25] minus t1[26], so 1000 and 400 give 600.
                t1[6] = 0; t1[7] = t1[25] - t1[26];
            }
            // Any unlisted kumulacja code falls back to t1[3].
            if (kumulacja == "D") opis = t1[28];
            else if (kumulacja == "M") opis = t1[21];
            else if (kumulacja == "O") opis = t1[20];
            else if (kumulacja == "K") opis = t1[14] + "-" + t1[29];
            else if (kumulacja == "R") opis = t1[30];
            else opis = t1[3];
            DTVAdd("ST", t1[8], ToString(lp), t1[10], t1[14], t1[17], ToString(t1[19]),
                t1[35], t1[4], t1[5], t1[6], t1[7], t1[20], t1[21], t1[28]);
            charak = t1[32];
            // Summary sections repeat the detail row's four amounts.
            DTVAdd("ST2", "RAZEM", t1[4], t1[5], t1[6], t1[7], opis);
            DTVAdd("ST3", "RAZEM", t1[4], t1[5], t1[6], t1[7]);
            DTVAdd("OGOLEM", opis, opis, t1[4], t1[5], t1[6], t1[7]);
            DTVAdd("STK", t1[36], t1[4], t1[5], t1[6], t1[7]);
            DTVAdd("STK2", t1[36], t1[4], t1[5], t1[6], t1[7]);
        }     //end A01
    }
}
