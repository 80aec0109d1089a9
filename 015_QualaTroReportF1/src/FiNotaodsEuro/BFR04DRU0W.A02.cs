/*
 * Prints a section's closing totals, amounts in words and bank accounts chosen by currency flags,
 * then adds the section sums into running totals.
 */
using QualaTro.Report;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    using QualaTro.Algor;
    public partial class BFR04DRU0W : ReportBase
    {
		#region druki
		public void A02 ()
		{
		LineMove(-1,"p03");
		DruP("p03","","","","","","","","");
		// With obl_ods_zl set, kw_ods2 prints as 0 and adds nothing to rkw_ods2.
		if(obl_ods_zl == true)
		{
		kw_ods2= 0.0M;
		}
		DruP("p02","","","","","","Razem", kw_zap, kw_ods,kw_zap2,kw_ods2);
		LineMove(1,5);
		if(druk_ods_zl == true)
		{
		DruY("e03","","Słownie zł.: ", Slownie(kw_ods));
		}
		if(druk_wal== true)
		{
		// Skipped whenever obl_ods_zl is set, even if druk_wal is true.
		if(!obl_ods_zl)
		{
		DruY("e03","","Słownie " + wal + " :", SlownieW(kw_ods2,wal,"/100"));
		}
		}
		LineMove(1,3);
		if(druk_ods_zl == true)
		{
		DruP("k02","","Rachunek bankowy zł :",kontob);
		}
		if(druk_wal== true)
		{
		if(!obl_ods_zl)
		{
		DruP("k02","","Rachunek bankowy " + wal + " :",kontobw);
		}
		}
		abcNADRUK="B";
		A71();
		if(druk1 == false)
		{
Param("RTF2" + wersja_my + c_kontr,Osoba[0],Osoba[1],ToString(iledni));
Draw("RTF",5,0,185,5,"RTF2" + wersja_my,"RTF2" + wersja_my + "_POLA","RTF2" + wersja_my + c_kontr);
		}
		// Totals accumulate only after printing; resetting lp prepares the next section.
		rkw_zap += kw_zap;
		rkw_zap2 += kw_zap2;
		rkw_ods += kw_ods;
		rkw_ods2 += kw_ods2;
		lp=0;
		}
             #endregion
    }
}
