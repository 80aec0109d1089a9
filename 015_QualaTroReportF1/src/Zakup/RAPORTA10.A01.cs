
/*
 * Adds A01 to the partial RAPORTA10 report, which makes fixed-order base-class calls with values
 * from t and then stores t[11] in nazwa_kontr.
 */
namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA10 : QualaTro.Algor.ReportBase
	{
	    public void A01()
	    {
	        LineMin(1, "p04");
	        LineMinAdd(1, "p03");
	        DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[12], t[7], t[8], t[9], t[10]);
	        DTVAdd("VATKONTR", t[12], t[11], t[6], t[12], t[7], t[8]);
	        // These arguments match the VATKONTR call except that the literal "XXX" replaces
	        // t[11].
	        DTVAdd("VATRAZEM", t[12], "XXX", t[6], t[12], t[7], t[8]);
	        DTVAdd("VATPRAC", t[0], t[11], t[6], t[12], t[7], t[8]);
	        nazwa_kontr = t[11];
	    }
	}
}
