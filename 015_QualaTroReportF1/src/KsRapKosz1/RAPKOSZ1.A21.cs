/*
 * Builds one row from t20: label cells, then the values at the 1-based column numbers in TKol,
 * printed only if one is nonzero and added into TW21.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1 {
	public partial class RAPKOSZ1: ReportBase {
		public void A21() {
			TWart20= t20[2];
			TW20= Tabl();
			// dk equals the number of leading label cells added: three with an empty first cell,
			// otherwise two.
			if ((Def[8])) {
				lp_20+= 1;
				TW20= TablAdd(TW20,"",t20[1],t20[0]);
				dk= 3;
			} else {
				TW20= TablAdd(TW20,t20[1],t20[0]);
				if (((TablCount(TW20))==0)) {
					TW20= Tabl(0);
				}
				dk= 2;
			}
			bool druk= false;
			foreach (var El_k in TKol) {
				k= ToInt(El_k)-1;
				// Column numbers outside 1 to 12 are skipped.
				if ((((k>=0)) && ((k<=11)))) {
					TW20= TablAdd(TW20,Round(ToDecimal(TWart20[k]),2));
					if ((ToDecimal(TWart20[k])!=0m)) {
						druk= true;
					}
				}
			}
			if (druk) {
				DruTY("p01",TW20);
			}
			lp_20= 0;
			// The first row seeds TW21 by copy, and later rows are summed into it.
			if (((lp_21)==0)) {
				TW21= TablCopy(TW20);
			} else {
				TW21= TablSum(TW21,TW20);
			}
			lp_21+= 1;
			if (fl_20) {
				dl_20= false;
				TRapob= t20[3];
				TR20= Tabl();
				foreach (var El_k in TKol) {
					k= ToInt(El_k)-1;
					if ((((k>=0)) && ((k<=11)))) {
						TR20= TablAdd(TR20,Replace(TRapob[k],"\"",""));
					}
				}
			}
		}
	}
}
