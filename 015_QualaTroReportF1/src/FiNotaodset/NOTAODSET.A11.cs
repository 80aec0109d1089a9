/*
 * Turns each row of t1 into a line of a report grouped into numbered notes, where a group is a
 * prefix of t1[14]. When the prefix changes, the counters reset and DruY prints a header. When
 * zapis is set, a header record is also inserted under an id taken from the ks_notaods_id_seq
 * sequence. Each row then prints a p01 line and, when zapis is set, inserts a detail record linked
 * to that header through TID. Rows need to arrive ordered by this prefix, because every change of
 * it starts a new note.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : QualaTro.Algor.ReportBase
    {
        public void A11()
        {
            // The key is 45 characters long for sort_com 1 and 55 for sort_com 2. Any other value
            // leaves kontr_new unchanged, so no new note starts.
            if (sort_com == 1)
            {
                kontr_new = Substring(t1[14], 0, 45);
            }
            if (sort_com == 2)
            {
                kontr_new = Substring(t1[14], 0, 55);
            }
            c = ",";
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0; //zerowanie l.porz.
                kw_zap = 0.00m;
                kw_ods = 0.00m;
                Kont = t1[1];
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr = lp_kontr + 1;
                LineMove(2, 1);
                DruY("k01", "_" + (NR[0]), (Kont[6]),
                    (Kont[0]) + " " + (Kont[1]) + " " + (Kont[4]) + " " + (Kont[5]));
				if(zapis)
				{
					SqlSetCommand(" SELECT nextval('ks_notaods_id_seq') ");
					SqlOpenQuery(5);
					// TID is kept and used by the detail insert of every later row in this note.
					TID = ReadSelect(5);
					SqlSetCommand(s_g);
					SqlAddParameter("TID", TID[0]);
					SqlAddParameter("rok_kal", rok_zapis);
					SqlAddParameter("mc_kal", mc_zapis);
					SqlAddParameter("nr_noty", nr_noty);
					if (idfirm == "WPK")
					{
						SqlAddParameter("NR", (TFirma[15]) + "OD" + (rodz_faktur) + "/" + (NR[0]));
					}
					else
					{	
						SqlAddParameter("NR", (NR[0]));
					}
					SqlAddParameter("rodz_faktur", rodz_faktur);
					SqlAddParameter("Kont7", Kont[7]);
					SqlAddParameterT<long>("Kont8", Kont[8]);
					SqlAddParameter("dzien", dzien);
					SqlOpenDml();
					ilosc_not_dopisanych = ilosc_not_dopisanych + 1;
				}
                nr_noty = nr_noty + 1;
            }
            lp = lp + 1;
            DruP("p01", lp, t1[2], t1[6], t1[3], t1[4], t1[5], t1[7], t1[8]);
            if(zapis)
            {
                SqlSetCommand(s_p);
                SqlAddParameter("TID", TID[0]);
                SqlAddParameter("id_dekret", t1[19]);
                SqlAddParameter("id_rozrachunki", t1[20]);
                SqlAddParameter("konto", t1[13]);
                SqlAddParameter("nr_dowodu", t1[2]);
                SqlAddParameter("kwota", t1[6]);
                SqlAddParameter("d_dowodu", t1[3]);
                SqlAddParameter("term_p", t1[4]);
                SqlAddParameter("d_zaplaty", t1[5]);
                SqlAddParameter("dni_zwloki", t1[7]);
                SqlAddParameter("k_odsetek", t1[8]);
                SqlAddParameterT<decimal>("procent", (t1[29]));
                SqlOpenDml();
            }
            // kw_ods totals the interest of the current note and is reset at the next group
            // change.
            kw_ods = kw_ods + t1[8];
        }
    }
}
