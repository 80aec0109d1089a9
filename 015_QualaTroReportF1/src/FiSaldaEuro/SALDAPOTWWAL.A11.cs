/*
 * Called once per input row t1, this prints the row as a report line and can also save it to the
 * database. When the first 45 characters of t1[14] differ from the previous row's, it opens a new
 * group: it resets the row counter and six running totals, prints a group header and, if zapis is
 * set, inserts a header record under a new sequence id. TID, kontr_old and the totals stay in
 * fields between calls, so rows of one group must arrive one after another.
 */
using System;
using System.Data.SqlClient;
namespace QualaTro.Report.F1.FiSaldaEuro
{
    public partial class SALDAPOTWWAL : QualaTro.Algor.ReportBase
    {
        public void A11()
        {
            kontr_new = Substring(t1[14], 0, 45);
            c = ",";
            // A row whose key only repeats an earlier, non-adjacent group still starts a new group
            // and a new header.
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0m;
                kw_zob = 0m;
                kw_ods = 0m;
                kw_nalw = 0m;
                kw_zobw = 0m;
                kw_odsw = 0m;
                Kont = t1[1];
                // Each "#" in rodz_nr becomes the current note number; with nr_noty 7, "#" reads
                // "7".
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr += 1;
                LineMove(2, 1);
                this.DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
                if (zapis)
                {
                    // The new sequence value in TID[0] links this header to every detail row
                    // written until the next group starts.
                    SqlSetCommand("select nextval('ks_salda_id_seq')");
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
                // The note number advances only per group, so each header gets its own number.
                nr_noty += 1;
            }
            // lp restarts at 1 for each group's first row.
            lp += 1;
            this.DruP("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[8], t1[6], t1[7], t1[9], t1[18], t1[19], t1[21], t1[22], t1[23], t1[24], t1[25]);

            // These sums use t1[6], t1[7] and t1[9] and the matching t1[18], t1[19] and t1[21]
            // fields.
            kw_nal = kw_nal + t1[6];
            kw_zob = kw_zob + t1[7];
            kw_ods = kw_ods + t1[9];
            kw_nalw = kw_nalw + t1[18];
            kw_zobw = kw_zobw + t1[19];
            kw_odsw = kw_odsw + t1[21];
            if (zapis)
            {
                // TID[0] is the id fetched at this group's start, so a detail row is saved only
                // after its header has been saved.
                SqlSetCommand(s_p);
                SqlAddParameter("TID", TID[0]);
                SqlAddParameterT<long>("id_ks_dekret", t1[15]);
                SqlAddParameterT<long>("id_ks_rozrachunki", t1[16]);
                SqlAddParameterT<string>("konto", t1[12]);
                SqlAddParameterT<string>("nr_dowodu", t1[2]);
                SqlAddParameter("kwota_nal", t1[6]);
                SqlAddParameter("kwota_zob", t1[7]);
                SqlAddParameterT<DateTime>("d_dowodu", t1[3]);
                SqlAddParameterT<DateTime>("term_p", t1[4]);
                SqlAddParameter("id_ks_waluta", t1[17]);
                SqlAddParameterT<DateTime>("data_kurs", t1[23]);
                SqlAddParameterT<short>("nr_tabeli", t1[24]);
                SqlAddParameterT<decimal>("kurs", t1[25]);
                SqlAddParameterT<decimal>("kwotaw_nal", t1[18]);
                SqlAddParameterT<decimal>("kwotaw_zob", t1[19]);
                SqlAddParameterT<string>("opis", t1[5]);
                SqlAddParameterT<string>("nal_zob", t1[32]);
                SqlOpenDml();
            }
        }


    }
}
