/*
 * Prints and optionally saves grouped notice lines, handling one source row t1 per call. Rows are
 * grouped by a leading slice of t1[13], and rows of one group must arrive together. When the group
 * key changes, the per-group counters and totals are reset and a header line is printed. If zapis
 * is set, a header row is also inserted under a new sequence id. Each row then adds a detail line
 * and, if saving, a detail row. The detail row reuses that id, which is kept in TID between calls.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
    using QualaTro.Algor;

    public partial class WEZWFAKTODS : ReportBase
    {
        public void A11()
        {
            // If sort_com is neither 1 nor 2, kontr_new keeps its previous value, so no new group
            // is detected.
            if (sort_com == 1)
            {
                kontr_new = ((Substring(t1[13], 0, 45)));
            }
            if (sort_com == 2)
            {
                kontr_new = ((Substring(t1[13], 0, 55)));
            }
            c = ",";
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp =0;
                // kw_fak and kw_ods then sum t1[6] and t1[8] over this group's rows only.
                kw_fak =(0m);
                kw_ods =(0m);
                Kont  = t1[1];
                NR  = Tabl(Replace(rodz_nr, "#", ToString(t1[21] + nr_noty)));
                c_kontr = ToString(lp_kontr);
                b =(0);
                // c_kontr keeps the value from before this increment.
                lp_kontr = lp_kontr + 1;
                LineMove(2, 1); 
                DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
                 //------- INSERTS  ---------
                if(zapis)
                {
                    // TID[0] is reused by every detail insert until the next key change.
                    SqlSetCommand(" SELECT nextval('ks_wezwanie_id_seq') ");
                    SqlOpenQuery(5, null);
                    TID =  ReadSelect(5);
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
                // nr_noty advances for each group even when zapis is false, so the numbers in NR
                // do not depend on saving.
                nr_noty = nr_noty + 1;
            }
            // lp restarts at zero per group, so the first detail line is numbered 1.
            lp = lp + 1;
            DruY("p01", lp, (t1[2]), (t1[3]), (t1[4]), (t1[5]), (t1[6]), (t1[7]), (t1[8]));
            //------- INSERTS  ---------
            if(zapis)
            {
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
                SqlOpenDml();
            }
            kw_fak =kw_fak+ ((t1[6]));
            kw_ods =kw_ods+ ((t1[8]));
        }
    }
}
