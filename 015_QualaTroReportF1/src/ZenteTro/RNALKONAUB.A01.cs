/*
 * Prints one group of report rows, keeping per-group totals and counters in fields between calls.
 * The first call after lp_2 is reset prints a header, decides fakzap and may load settlement rows
 * into query slot 22. Every call adds t[20] to kw_z.
 */
namespace QualaTro.Report.F1.ZenteTro
{
    using System.Linq;

    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class RNALKONAUB : QualaTro.Algor.ReportBase
    {
        #region Public Functions
        public void A01()
        {
            f = 0;
            // lp_2 goes up at the end of every call, so only the first call of a group enters this
            // block.
            if (lp_2 == 0)
            {
                if (lp_3 == 0)
                {
                    // The sequence runs twice, and DruP(p_1) is printed only in the first pass.
                    for (int a = 0; a < 2; a++)
                    {
                        AutoMin(a);
                        DruY("c01", t[0], t[18]);
                        LineMove(-1, "c01");
                        DruY("p10", "", "", "", "", "", "", "", "");
                        if (a == 0)
                        {
                            DruP(p_1);
                        }
                    }
                    ko_f = 0.0M;
                    ko_z = 0.0M;
                    ko_o = 0.0M;
                }
                lp_2f = 0;
                lp_2z = 0;
                // For example, t[19]=0 and t[20]=5 gives fakzap=0, while t[19]=0 and t[20]=0 gives
                // 1.
                if (t[19] != 0 || t[20] == 0)
                {
                    fakzap = 1;
                }
                else
                {
                    fakzap = 0;
                }
                if (fakzap == 1)
                {
                    // A null t[28] becomes empty, so it takes the else branch instead of the
                    // query.
                    t[28] = t[28] ?? "";
                    if (t[28] != "")
                    {
                        // t[28] and t[27] are joined as text to form the array list given to
                        // any(). The query negates kwota when opera > 2.
                        fakt_idy = t[28] + t[27];
                        sx = " select r.rok_kal, r.mc_kal, nr_dowodu, r.opis, sd, ndowo, r.d_dowodu, r.term_p,\r\n                                  case when opera>2 then -kwota else kwota end as kwota\r\n                                  from ks_rozrachunki r\r\n                                  left join sl_sd sd on sd.id=id_sl_sd\r\n                                  where r.id = any(array[" + fakt_idy + "]) ";
                        SqlSetCommand(sx);
                        SqlOpenQuery(22, null);
                        TOrder = Tabl(0);
                        TKumul = Tabl(0);
                        SqlSorti(22, "t22", TOrder, TKumul, 22);
                        // lp_2z starts at 1 here, so the t[20] count below adds to it.
                        lp_2z = 1;
                    }
                    else
                    {
                        LineMove(-1, "p19");
                        DruY("p19", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        DruP(p_1, t[4], t[1], t[16], t[17], t[5], t[24], t[19]);
                    }
                    lp_2f = 1;
                }
                // t2 holds a copy of the first row, and naz_kon is read from that copy.
                t2 = TablCopy(t);
                kw_f = t[19];
                kw_z = 0.0M;
                kw_o = t[25];
                konto = t[0];
                naz_kon = t2[18];
                fl_nag = true;
            }
            // This runs on every call: t[20] values of 10 and then 5 leave kw_z at 15.
            if (t[20] != 0)
            {
                DruP(p_1, t[9], t[1], "", "", t[5], t[22], "", t[20]);
                kw_z = kw_z + t[20];
                lp_2z = lp_2z + 1;
            }
            lp_2 = lp_2 + 1;
            fl_nag = true;
        }
        #endregion
    }
}
