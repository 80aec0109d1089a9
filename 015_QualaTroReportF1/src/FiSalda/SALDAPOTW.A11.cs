/*
 * Handles one report row t1. When the shortened counterparty text in t1[13] differs from the
 * previous row's, it starts a new group: it resets the counters, prints a header and, when zapis
 * is set, inserts a header record under a new sequence id. It then prints the row, adds its
 * amounts to the totals and, when zapis is set, inserts a detail record tied to that header id.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda {
    public partial class SALDAPOTW: ReportBase{	

	public void A11(){

		t1[13] = Coalesce(t1[13], "");
		// The grouping key is the first 45 characters for sort_com 1 and 55 for sort_com 2. Any
		// other value leaves kontr_new as it was.
		if(sort_com == 1){
			kontr_new = Substring(t1[13], 0, 45);
		}
		if(sort_com == 2){
			kontr_new = Substring(t1[13], 0, 55);
		}
		c = ","; //pomiedzy znakami
		if(kontr_new != kontr_old) {
		kontr_old = kontr_new;
		lp = 0;
		kw_nal = 0M;
		kw_zob = 0M;
		Kont = t1[1];
		NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
		c_kontr = ToString(lp_kontr);
		b = false;
		lp_kontr = lp_kontr + 1;
		LineMove(2, 1);
	
		DruY("k01", "_" + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
	
		if (zapis){
			// TID from the sequence is reused by every detail insert that follows, until the next
			// group starts.
			SqlSetCommand("select nextval('ks_salda_id_seq')", 0);
			SqlOpenQuery(5, null);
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
		nr_noty = nr_noty + 1;
		}	
	
		lp = lp + 1;
		DruY("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9]);
		
		kw_nal = kw_nal + t1[7];
		kw_zob = kw_zob + t1[8];
		l = Length(t1[21]);

		if (zapis){
			SqlSetCommand(s_p);
			SqlAddParameter("TID", TID[0]);
			SqlAddParameterT<long>("id_ks_dekret", t1[19]);
			SqlAddParameterT<long>("id_ks_rozrachunki", t1[20]);
			SqlAddParameterT<string>("konto", t1[10]);
			SqlAddParameterT<string>("nr_dowodu", t1[2]);
			SqlAddParameter("kwota_nal", t1[7]);
			SqlAddParameter("kwota_zob", t1[8]);
			SqlAddParameterT<DateTime>("d_dowodu", t1[3]);
			SqlAddParameterT<DateTime>("term_p", t1[4]);	
			SqlAddParameterT<int>("dni_zwloki", t1[6]);				
			SqlAddParameterT<string>("opis", t1[5]);
			SqlAddParameterT<string>("nal_zob", t1[21]);
			SqlOpenDml();
			}

	}
}
}
