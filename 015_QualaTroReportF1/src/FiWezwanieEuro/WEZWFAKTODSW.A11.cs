/*
 * Processes one row of `t1` and groups consecutive rows by a key cut from `t1[13]`. When the key
 * changes, it resets the running totals, prints a header and, if `zapis` is set, inserts a header
 * record whose id comes from a database sequence. Each row is then printed, optionally inserted
 * under that header id, and added to the totals.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A11()
        {
            // The grouping key is the first 45 characters of `t1[13]` when `sort_com` is 1, or 55
            // when it is 2. For any other value `kontr_new` keeps its previous value, so the group
            // does not change.
            if ((sort_com == 1))
            {
                kontr_new = Substring(t1[13], 0, 45);
            }
            if ((sort_com == 2))
            {
                kontr_new = Substring(t1[13], 0, 55);
            }
            c = ",";
            // Rows must arrive sorted by this key, because only a change from the previous row
            // starts a new group.
            if ((kontr_new != kontr_old))
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_fak = 0M;
                kw_ods = 0M;
                kw_fakw = 0M;
                kw_odsw = 0M;
                Kont = t1[1];
                // The number is built by replacing each `#` in `rodz_nr` with the current
                // `nr_noty`. For example, `"W/#"` with `nr_noty` 7 gives `"W/7"`. `nr_noty` is
                // incremented only after the header is saved.
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                // `c_kontr` takes the counter's value before it is incremented.
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr = lp_kontr + 1;
                LineMove(2, 1);
                DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
                if (zapis)
                {
                    // The id is fetched from the sequence first and kept in `TID`. The header
                    // insert and every detail insert that follows share it until the next group.
                    SqlSetCommand("select nextval('ks_wezwanie_id_seq')", 0);
                    SqlOpenQuery(5, null);
                    TID = ReadSelect(5);
                    SqlSetCommand(s_g);
                    SqlAddParameter("TID", TID[0]);
                    SqlAddParameter("rok_kal", rok_zapis);
                    SqlAddParameter("mc_kal", mc_zapis);
                    SqlAddParameter("nr_noty", nr_noty);
                    SqlAddParameter("NR", NR[0]);
                    SqlAddParameter("Kont7", Kont[7]);
                    SqlAddParameterT<long>("Kont8", Kont[8]);
                    SqlAddParameter("dzien", dzien);
                    SqlOpenDml();
                }
                nr_noty = nr_noty + 1;
            }
            // `lp` numbers rows within the current group, starting at 1 after each reset.
            lp = lp + 1;
            DruP("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[7], t1[6], t1[8], t1[17], t1[19], t1[20], t1[21], t1[22], t1[23]);
            if (zapis)
            {
                // Each detail row is tied to the header through `TID[0]`, which was set when this
                // group began.
                SqlSetCommand(s_p);
                SqlAddParameter("TID", TID[0]);
                SqlAddParameter("id_dekret", t1[14]);
                SqlAddParameter("id_rozrachunki", t1[15]);
                SqlAddParameter("konto", t1[11]);
                SqlAddParameter("nr_dowodu", t1[2]);
                SqlAddParameter("kwota", t1[6]);
                SqlAddParameter("d_dowodu", t1[3]);
                SqlAddParameter("term_p", t1[4]);
                SqlAddParameter("dni_zwloki", t1[7]);
                SqlAddParameter("k_odsetek", t1[8]);
                SqlAddParameterT<string>("opis", t1[5]);
                SqlAddParameter("id_ks_waluta", t1[16]);
                SqlAddParameterT<DateTime>("data_kurs", t1[21]);
                SqlAddParameterT<short>("nr_tabeli", t1[22]);
                SqlAddParameterT<decimal>("kurs", t1[23]);
                SqlAddParameterT<decimal>("kwotaw", t1[17]);
                SqlAddParameterT<decimal>("k_odsetekw", t1[19]);
                SqlOpenDml();
            }
            // The totals accumulate invoice amounts (`t1[6]`, `t1[17]`) and interest (`t1[8]`,
            // `t1[19]`) for the current group. They are zeroed at the next key change.
            kw_fak = kw_fak + t1[6];
            kw_ods = kw_ods + t1[8];
            kw_fakw = kw_fakw + t1[17];
            kw_odsw = kw_odsw + t1[19];
        }

    }
}
