/*
 * Builds the output for one row held in t, doing extra setup work only on the first call, while
 * lp_2 is zero. On that first call it may print a two-pass header (when lp_3 is also zero), which
 * zeroes the ko_ totals. It then either loads rows into query slot 22 by id or prints the row
 * through DruY, and seeds the kw_ totals from this row. On every call, a nonzero t[20] or t[27]
 * prints a second DruY line and adds to kw_z_z, kw_z_w, kw_o and lp_2z.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
    public partial class WALRNALKONTO : ReportBase
    {
        // WALRNALKONTO
        public void A01()
        {
            if ((lp_2 == 0))
            {
                if ((lp_3 == 0))
                {

                    // Order per pass is AutoMin, then the p10 line, and after pass 0 only,
                    // DruP(p_1), so p_1 prints between the two p10 lines.
                    for (int pass = 0; pass < 2; ++pass)
                    {
                        AutoMin(pass);
                        DruP("p10", t[0], "", "", t[18], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        if ((pass == 0))
                        {
                            DruP(p_1);
                        }
                    }

                    ko_f_z = 0m;
                    ko_f_w = 0m;
                    ko_z_z = 0m;
                    ko_z_w = 0m;
                    ko_o = 0m;
                }

                lp_2f = 0;
                lp_2z = 0;

                // Example: t[19]=0 and t[20]=5 give fakzap 0, so this row prints only through the
                // DruY below.
                if (((t[19]) != 0 || (t[20]) == 0))
                {
                    fakzap = 1;
                }
                else
                {
                    fakzap = 0;
                }

                if ((fakzap == 1))
                {
                    if (((t[37]) != ""))
                    {
                        // The joined text of t[37] and t[36] is placed inside array[...] in the
                        // query, so it must be a valid id list.
                        fakt_idy = (t[37]) + (t[36]);

                        sx = @" select r.rok_kal, r.mc_kal, nr_dowodu, r.opis, sd, ndowo, r.d_dowodu, r.term_p, data_kurs, nr_tabeli, kurs, symbw,
                                         case when opera>2 then -kwotaw else kwotaw end as kwotaw,
                                         case when opera>2 then -kwota else kwota end as kwota
                                  from ks_rozrachunki r
                                  left join sl_sd    sd on sd.id=id_sl_sd
                                  join    ks_waluta wal on wal.id=id_ks_waluta
                                  where r.id = any(array[" + fakt_idy + @"]) ";
                        SqlSetCommand(sx);

                        SqlOpenQuery(22);

                        TOrder = Tabl(0);
                        TKumul = Tabl(0);
                        SqlSorti(this, 22, @"t22", TOrder, TKumul, 22);
                        // lp_2z starts at 1 when rows came from the query and stays 0 when DruY
                        // printed instead.
                        lp_2z = 1;
                    }
                    else
                    {
                        if ((zl_ak == "Z"))
                        {
                            z_a = t[17];
                        }
                        else
                        {
                            z_a = t[16];
                        }

                        DruY(p_1, t[2], t[3], t[1], t[6], z_a, "", t[7], t[8], t[4], t[5], t[28], t[29], t[30], t[31], t[26], "", t[19], "", t[24], t[25]);
                    }

                    lp_2f = 1;
                }

                // t2 keeps a copy of this row so naz_kon reads the copied values.
                t2 = TablCopy(t);
                kw_f_z = t[19];
                kw_f_w = t[26];
                kw_z_z = 0m;
                kw_z_w = 0m;
                kw_o = t[25];
                konto = t[0];
                naz_kon = t2[18];
                fl_nag = true;
                DTVAdd("VAT", t[31], t[26], 0, t[26], t[19], 0, t[19]);
            }

            // Also true on the first call, so one row can print both lines, and DTVAdd gets the
            // negated t[27] and t[20] here.
            if ((t[20] != 0) || (t[27] != 0))
            {
                DruY(p_1, t[14], t[15], t[1], "", t[10], t[11], t[12], t[13], t[9], "", t[32], t[33], t[34], t[31], "", t[27], "", t[20], t[22], t[23]);
                kw_z_z = kw_z_z + t[20];
                kw_z_w = kw_z_w + t[27];
                kw_o = kw_o + t[23];
                lp_2z = lp_2z + 1;
                DTVAdd("VAT", t[31], 0, t[27], -t[27], 0, t[20], -t[20]);
            }

            // lp_2 moves past zero here, so the first-row block stays skipped until lp_2 is set
            // back to zero.
            lp_2 = lp_2 + 1;
            fl_nag = true;
        }
    }
}
