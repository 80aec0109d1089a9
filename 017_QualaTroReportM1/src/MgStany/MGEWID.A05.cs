/*
 * Prints the report's closing rows: P and D rows from t5p and t5d, their summed N row, then count
 * warnings when lp_blad or lp_ujemne is positive.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
public partial class MGEWID: ReportBase
{
	public void A05()
	{
		DruP("p15","","","","      ","","","P",t5p[0],t5p[1],t5p[2],t5p[3],t5p[0]-t5p[2],t5p[1]-t5p[3]);
		// The last two columns add D's differences to P's, e.g. P [5,3,2,1] and D [1,1,0,0] give 4
		// and 3.
		DruP("p15","","","","      ","","","D",t5d[0],t5d[1],t5d[2],t5d[3],t5p[0]-t5p[2]+t5d[0]-t5d[2],t5p[1]-t5p[3]+t5d[1]-t5d[3]);

		DruP("p05","","","","O G Ó Ł E M","","","N", t5p[0]+t5d[0],t5p[1]+t5d[1],t5p[2]+t5d[2],t5p[3]+t5d[3],t5p[0]-t5p[2]+t5d[0]-t5d[2],t5p[1]-t5p[3]+t5d[1]-t5d[3]);
		if(lp_blad>0)
		{ 
			// An empty p10 line sets the warning apart from the totals.
			DruP("p10");
			DruP("p10","","","Wystąpiły kartoteki niezgodne ( "+lp_blad.ToString()+" ) !!!!!");
		}
		if(lp_ujemne>0)
		{ 
			DruP("p10");
			DruP("p10","","","Wystąpiły kartoteki ze stanem ujemnym ( "+lp_ujemne.ToString()+" ) !!!!!");
		}
	}
}
}
