/*
 * Prints one row per call, grouping rows by a prefix of t1[13]; a new group resets the counters
 * and starts a page and note.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda {
	public partial class SALDAPOTW : ReportBase {

		public void A01 () {
			t1[13] = Coalesce (t1[13], "");

			// Prefix length is 45 for sort_com 1 and 55 for 2; other values keep the previous
			// kontr_new.
			if (sort_com == 1) {
				kontr_new = Substring (t1[13], 0, 45);
			}

			if (sort_com == 2) {
				kontr_new = Substring (t1[13], 0, 55);
			}

			if (kontr_new != kontr_old) {
				kontr_old = kontr_new;
				lp = 0;
				kw_nal = 0.0m;
				kw_zob = 0.0m;


				c = ",";
				Kont = t1[1];
				NR = Tabl (Replace (rodz_nr, "#", ToString (nr_noty)));
				c_kontr = ToString (lp_kontr);
				b = true;

				// Only the first group gets the header.
				if (lp_kontr > 0) {
					NowaStronaF ();
				} else {
					Header (raportShort, 91);
				}

				PartAdd ();
				nr_noty = nr_noty + 1;
				lp_kontr = lp_kontr + 1;
				b = false;
			}

			// lp restarts at 1 in each group.
			lp = lp + 1;
			DruY ("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9]);

			//wartosc nakladow

			kw_nal = kw_nal + t1[7];

			//wartosc konta zob
			kw_zob = kw_zob + t1[8];

		}
	}

}
