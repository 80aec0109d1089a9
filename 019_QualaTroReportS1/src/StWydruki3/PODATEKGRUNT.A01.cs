/*
 * Turns one t1 row into a yearly amount and a twelfth of it, then, for a nonzero base, passes the
 * row to DruP unless syntet is set and adds it under ST and STR.
 */
namespace QualaTro.Report.S1.StWydruki3 
{
    public partial class PODATEKGRUNT: QualaTro.Algor.ReportBase
    {
        public void A01()
        {

			lp = lp + 1;
			fl = t1[3];
			var kwotaIloczyn = Round(t1[2] * t1[3], 2);
			var kwotaProcent = Round(t1[4] * t1[5] / 100, 2);
			// When t1[3] is zero, the t1[4] and t1[5] pair is used as a percentage instead; for
			// example, 1000 and 2 give 20.00, and 1.67 monthly.
			t1[2] = fl != 0 ? t1[2] : t1[4];
			t1[3] = fl != 0 ? t1[3] : t1[5];
			t1[4] = fl != 0 ? kwotaIloczyn : kwotaProcent;
			t1[4] = Round(t1[4], 2);
			t1[5] = Round(t1[4] / 12, 2);
			if(t1[2] != 0)
			{
				if(!syntet)
				{
					if(IsEmpty(t1[13]))
					{
						DruP("p03", lp, t1[6], t1[8], t1[9], t1[10], t1[12], "", t1[2], t1[3], t1[4], t1[5]);
					}else{
						DruP("p06", lp, t1[6], t1[8], t1[9], t1[10], t1[12], "", t1[2], t1[3], t1[4], t1[5]);
					}
				}
				DTVAdd("ST", "Razem KŚT", t1[1], t1[2], ToString(t1[3]), t1[4], t1[5]);
				DTVAdd("STR", "Razem", t1[1], t1[2], t1[3], t1[4], t1[5]);
			}
}
    }
}
