/*
 * Runs a selection pass and header output, turns empty print flags into false, and may hide detail
 * columns. It then sorts table t and prints one "razem" line per konto entry, summing columns 2
 * and 3 into a final "Ogółem" line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.Mg01
{
    public partial class MGDOWMAGKONTO : ReportBase
    {
        public void A00()
        {
            f0 = ToInt(LengthText("XXXXXXXXXX", "Arial", 8, 0));

            // selekcja stays true only for the RunAlgor and Header calls.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            selekcja = false;
            // Empty flags become false so the boolean tests below are defined.
            druk_p = (IsEmpty(druk_p) ? false : druk_p);
            druk_s = (IsEmpty(druk_s) ? false : druk_s);
            druk_d = (IsEmpty(druk_d) ? false : druk_d);
            konta = (IsEmpty(konta) ? false : konta);

            // Columns are hidden only when konta and druk_s are both false, so druk_s passed here
            // is always false.
            if (!konta && !druk_s)
                ColumnHide("p01,p02,p03,p04,p05,p06,p07,p08", "Mg,Dowód,Numer,Data,Lp,Indeks,Jedn.miar.,Nazwa", druk_s);

            mgtyp_i = 0.0M;
            mgtyp_w = 0.0M;

            t1 = SqlZerujT(t1);

            TOrder = Tabl(0);
            TKumul = Tabl(16);
            SqlSorti("t", TOrder, TKumul);

            mgtyp_i = 0.0M;
            mgtyp_w = 0.0M;

            LineMove(2, 1);
            r = DTVCount("konto");
            // Entries are read from 1 to r inclusive; if r is 0 the loop is skipped and the final
            // line prints zeros.
            for (int j = 1; j <= r; j++)
            {
                KeyV = DTVReadKeyV("konto", j);
                tt = DTVTabl("konto", KeyV);

                DruP("p03", tt[1], "", "", "", "", "", "", "", "razem", tt[2], "====", tt[3]);
                // Running sums: entries with tt[2] of 5 and 7 give mgtyp_i = 12.
                mgtyp_i = mgtyp_i + tt[2];
                mgtyp_w = mgtyp_w + tt[3];
            }
            DruP("p03", "Ogółem", "", "", "", "", "", "", "", "", mgtyp_i, "====", mgtyp_w);
        }
    }
}
