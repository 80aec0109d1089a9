/*
 * Prints one record per call and uses lp_2 as the record counter within a group. On the group's
 * first record it prints the heading and decides whether an invoice part is shown. That part
 * either loads the linked settlement rows from the ids in t[28] and t[27] into table 22, or prints
 * a single p19 line. It then copies t into t2 and seeds the kw_ totals. Every record with a
 * nonzero t[20] adds a payment line, and t[31] is added to kw_z and the WAL summary.
 */
using System.Linq;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            f = 0;

            if (lp_2 == 0)
            {
                if (lp_3 == 0)
                {
                    // Runs twice (_i = 0 and 1), but only the first pass prints p_1.
                    for (int _i = 0; _i != 2; ++_i)
                    {
                        AutoMin(_i);
                        DruY("c01", t[0], t[18]);
                        LineMove(-1, "c01");

                        DruY("p10", "", "", "", "", "", "", "", "", "");
                        if (_i == 0)
                            DruP(p_1);
                    } // _i

                    // Resetting the ko_ totals only here means they carry across groups while lp_3
                    // is nonzero.
                    ko_f = 0.00M;
                    ko_z = 0.00M;
                    ko_o = 0.00M;
                }
                lp_2f = 0;
                lp_2z = 0;

                // For example, t[30] = 0 and t[31] = 5 give fakzap 0, which skips the invoice
                // part.
                fakzap = (t[30] != 0 || t[31] == 0) ? 1 : 0;
                if (fakzap == 1)
                {
                    t[28] = t[28] ?? "";
                    if (t[28] != "")
                    {
                        fakt_idy = t[28] + t[27];

                        // fakt_idy is inserted as text into the array[...] list, so it must
                        // already be a comma-separated id list.
                        sx = " select r.rok_kal, r.mc_kal, nr_dowodu, r.opis, sd, ndowo, r.d_dowodu, r.term_p,\r\n" +
                             "                                  case when opera>2 then -kwota else kwota end as kwota\r\n" +
                             "                                  from ks_rozrachunki r\r\n" +
                             "                                  left join sl_sd sd on sd.id=id_sl_sd\r\n" +
                             "                                  where r.id = any(array[" + fakt_idy + "]) ";
                        SqlSetCommand(sx);
                        SqlOpenQuery(22);

                        TOrder = Tabl(0);
                        TKumul = Tabl(0);

                        SqlSorti(22, "t22", TOrder, TKumul, 22);

                        lp_2z = 1;
                    }
                    else
                    {
                        LineMove(-1, "p19");
                        DruY("p19", "", "", "", "", "", "", "", "", "", "", "", "");
                        DruP(p_1, t[4], t[1], t[16], t[17], t[5], t[24], t[30], "", t[35]);
                        DTVAdd("WAL", t[35], t[30], 0, t[30]);
                    }
                    lp_2f = 1;
                }

                // t2 keeps the first record's values after t changes, and naz_kon reads from it.
                t2 = TablCopy(t);

                kw_f = t[30];
                kw_z = 0.00M;
                kw_o = t[25];
                konto = t[0];
                naz_kon = t2[18];

                fl_nag = true;
            }
            if (t[20] != 0)
            {
                DruP(p_1, t[9], t[1], "", "", t[5], t[22], "", t[31], t[35]);
                // The negated t[31] lowers the fourth WAL amount by each payment.
                DTVAdd("WAL", t[35], 0, t[31], -t[31]);
                kw_z = kw_z + t[31];
                lp_2z = lp_2z + 1;
            }
            lp_2 = lp_2 + 1;
            fl_nag = true;
        }
    }
}
