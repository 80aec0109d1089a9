/*
 * Starts a new group in the report each time the first 45 characters of column 3 of the current
 * row t1 differ from the previous group's key. Starting a group resets the per-group counters,
 * prints a header line, and, when zapis is set, writes one row to the database using an id from
 * the ks_salda_id_seq sequence.
 */
namespace QualaTro.Report.F1.FiSalda
{
    using System.Runtime.InteropServices;
    using QualaTro.Algor;
    
    public partial class SALDAPOTW0 : ReportBase {
        
        public void A11()
        {
            t1[3] = this.Coalesce(t1[3], "");
            kontr_new = Substring(t1[3], 0, 45);
            c = ",";
            // Rows whose key matches the previous row's do nothing here.
            if ((kontr_new != kontr_old))
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0.00M;
                kw_zob = 0.00M;
                Kont = t1[1];
                // Each # in the rodz_nr template is replaced by nr_noty before the text is passed
                // to Tabl. The first element of the result is used in the header and in the
                // insert.
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                // c_kontr takes lp_kontr before the increment, so it holds this group's own
                // ordinal.
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr = (lp_kontr + 1);
                LineMove((2 * 1), 1);
                DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
                if (zapis)
                {
                    // The id is fetched first so the s_g statement can bind it as TID.
                    SqlSetCommand(" SELECT nextval('ks_salda_id_seq') ");
                    SqlOpenQuery(5);
                    TID = (object[])ReadSelect(5);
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
                // Incremented whether or not zapis is set, so each group gets the next number.
                nr_noty = nr_noty + 1;
            }
        }
    }
}
