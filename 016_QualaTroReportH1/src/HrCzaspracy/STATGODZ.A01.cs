/*
 * Handles one report record: it opens a page when flagged, numbers and optionally prints the row
 * with its absences, then accumulates its figures into every summary level.
 */
using QualaTro.Algor;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy {
	public partial class STATGODZ: ReportBase { 

        public void A01() {
            // mcx is cleared right after the page break, so only the next record starts a new
            // page.
            if (mcx) {
				NowaStrona();
				mcx = false; 
		    }
			lp = lp + 1;
			if (analit) { 
				DruP ("p03", ToString(lp), t[11], t[6], t[7], t[10], t[12], t[13], t[15], t[16], t[17], t[18]);
				if (nieob) {
					SqlSetCommand (nieobecnosc);
					SqlAddParameter ("_rok", t[2]);
					SqlAddParameter ("_mc", t[3]);
					SqlAddParameter ("_idum", t[19]);
					// Each absence row read from query 16 prints under the detail line, with its
					// two columns set among blank cells.
					SqlOpenQuery(16);
					dynamic r;
					while (SqlRead(16, out r)) { 
						DruP ("p09", "", "", "", r[0], "", "", r[1], "", "", "", "");
					}
				}
			} 
            // Each level receives the same six figures, skipping t[14], under its own key and
            // label.
            DTVAdd ("D", t[10], t[12], t[13], t[15], t[16], t[17], t[18]);
     		DTVAdd ("K", "Kategoria " + t[7], t[12], t[13], t[15], t[16], t[17], t[18]);
     		DTVAdd ("M", "Razem mc " + ToString(t[14]), t[12], t[13], t[15], t[16], t[17], t[18]);
     		DTVAdd ("OD", t[10], t[12], t[13], t[15], t[16], t[17], t[18]);
     		DTVAdd ("OK", "Kategoria " + t[7], t[12], t[13], t[15], t[16], t[17], t[18]);
     		DTVAdd ("O", "OGÓŁEM", t[12], t[13], t[15], t[16], t[17], t[18]);
     		nag = "Raport za mc " + MiesiacRok(t[3], t[2]);
        }
    }
}
