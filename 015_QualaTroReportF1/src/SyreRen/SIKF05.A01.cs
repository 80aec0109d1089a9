/*
 * A01 handles one row held in t. When lp_2 is zero it starts a new group: it resets the totals
 * and, when fakzap is set, either loads the ks_rozrachunki rows listed in t[28]+t[27] into table
 * 22 or prints an empty p19 line. Every call then adds t[20] to kw_z and advances lp_2.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05 : ReportBase
    {
        public void A01()
        {
            f = 0;
            // lp_2 counts rows since it was last zeroed, so this block runs only for a group's
            // first row.
            if (lp_2 == 0)
            {
                // The ko_ totals are cleared only when lp_3 is also zero.
                if (lp_3 == 0) //dokument zapłaty
                {
                    ko_f = 0m;
                    ko_z = 0m;
                    ko_o = 0m;
                }
                lp_2f = 0; lp_2z = 0;
                // fakzap is 1 when t[19] is nonzero or t[20] is zero; for example, t[19]=0 and
                // t[20]=5 gives 0.
                fakzap = (t[19] != 0 || t[20] == 0) ? 1 : 0;
                if (fakzap == 1)
                {
                    t[28] = t[28] ?? ""; //fakt_idy
                    if (t[28] != "")
                    {
                        fakt_idy = t[28] + t[27];
                        // The ids go into array[...], so rows matching any of them are read, and
                        // the amount's sign is flipped when opera exceeds 2.
                        sx = " select r.rok_kal, r.mc_kal, nr_dowodu, r.opis, sd, ndowo, r.d_dowodu, r.term_p,\r\n" + 
                              "                                  case when opera>2 then -kwota else kwota end as kwota\r\n" + 
                              "                                  from ks_rozrachunki r\r\n" + 
                              "                                  left join sl_sd sd on sd.id=id_sl_sd\r\n" + 
                              "                                  where r.id = any(array[" + fakt_idy + "]) ";
                        this.SqlSetCommand(sx);
                        this.SqlOpenQuery(22);
                        TOrder = Tabl(new object[]{0});
                        TKumul = Tabl(new object[]{0}); //definicja tablicy TKumul
                        SqlSorti(22, "t22", TOrder, TKumul, 22);
                        // lp_2z starts at 1 after loading, and later rows with a nonzero t[20] add
                        // to it.
                        lp_2z = 1;
                    }
                    else
                    {
                        LineMove(-1, "p19");
                        DruY("p19",
                            "", "", "", "", "", "", "", "",
                            "", "", "", "", "");
                    }
                    lp_2f = 1;
                }
                t2 = TablCopy(t);
                kw_f = t[19];
                kw_z = 0m; kw_o = t[25];
                konto = t[0]; naz_kon = t2[18];
                fl_nag = true;
            } //nagłówek
            // This runs for every row, the first included, so kw_z sums t[20] over the whole
            // group.
            if (t[20] != 0)
            {
                kw_z = kw_z + t[20]; lp_2z = lp_2z + 1;
            }
            lp_2 = lp_2 + 1;
            fl_nag = true;
        }
    }
}
