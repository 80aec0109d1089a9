/*
 * Collects the "P"-prefixed tables listed in a_keyT into "PA", prints and totals it into "PS",
 * then flags a plan error when the total differs from kw_nar.
 */
namespace QualaTro.Report.B1.BudzetKontrola {
    using QualaTro.Algor;


    public partial class BZAR01DRUBP : ReportBase {



		public void A30() {

            kw_obp = 0m;
            a_keyT = ReplaceA(a_keyT);
            c = ",";
		    iCount = SplitCount(a_keyT,c);

			if(iCount > 0) {

				DTVRemove("PA");

				for(int p = 0; p < iCount; p++)
				{
					keyT = "P" + Split(a_keyT,c,p);

					if(DTVCount(keyT) >0) {
						DTVCopy(keyT,"PA",7);
					}
				}
			}

			if(DTVCount("PA") > 0) {

				DTVSort("PA");

				DTVDru("PA","f01","tp1");

				DTVRemove("PS");
				DTVSum("PA","PS","A");
				kw_obp = kw_obp + DTVRead("PS","A",9);
			}

            // A zero total, as when PA has no rows, skips the check.
            if(kw_obp != 0m && kw_obp != kw_nar) {
			   blad_p = blad_p + 1;
			   DTVWrite("PS","A",9,"=",kw_nar);
			   DTVWrite("PS","A",12,"=","Błąd planu !!!!!!!!!");
			   DTVDru("PS","f02","tp2");
			}

		}
    }
}
