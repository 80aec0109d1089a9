/*
 * Opens query 20 for the chosen year, month, books, report position and currency, resets its
 * counters and TW arrays, then sorts it into "t20", cumulating the columns listed in t[8].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
        public void A20()
        {
            SqlSetCommand(s20);
            SqlAddParameter("_rok", p_rok);
            SqlAddParameter("_mc", p_mc);
            SqlAddParameter("_ksiegi", ksiegi);
            SqlAddParameter("id_ks_rap_poz", t[6]);
            SqlAddParameter("_id_ks_waluta", _id_ks_waluta);
            SqlOpenQuery(20);
            lp_20 = 0;
            lp_21 = 0;
            lp_22 = 0;
            lp_23 = 0;
            lp_24 = 0;
            lp_25 = 0;
            fl_20 = true;
            // With Def[8] set, iNazwa is 1 and iKonto is 2; otherwise they are 0 and 1.
            iNazwa = (Def[8]) ? 1 : 0;
            iKonto = (Def[8]) ? 2 : 1;

            TW20 = SqlZerujT(20, TW20);
            TW21 = SqlZerujT(20,TW21);
            TW22 = SqlZerujT(20,TW22);
            TW23 = SqlZerujT(20,TW23);
            TW24 = SqlZerujT(20,TW24);
            TW25 = SqlZerujT(20,TW25);

            TOrder20 = Tabl(0);
            // Each entry of t[8], split on c, becomes an int column index in TKumul20.
            var kolumny = SplitToTabl(t[8], c);
            TKumul20 = Tabl();
            foreach (var VARIABLE in kolumny)
            {
                TKumul20 = TablAdd(TKumul20, ToInt(VARIABLE));
            }

            // An empty list falls back to column 0, so SqlSorti always gets at least one entry.
            if (TablCount(TKumul20) == 0) TKumul20 = Tabl(0);
            SqlSorti(20, "t20", TOrder20, TKumul20, 21);

            t20 = Tabl();
        }
    }
}
