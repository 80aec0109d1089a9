/*
 * Prints one overtime-surcharge row from t2 and adds its amounts into the TRAZD, TRAZK and TRAZ
 * totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITSPRZET: ReportBase
	{
		public void A20()
		{
			if (!IsEmpty(t2[0]))
			{
				// lp2 makes the heading print only once: it is set to 1 here, so later rows with a
				// non-empty t2[0] skip it.
				if (lp2 == 0)
				{
					opis = "Doplata za nadgodziny:";
					TT = Tabl("", opis, "");
					DruT("p03", TT);
					lp2 = 1;
				}
			}
			// This row prints even when t2[0] is empty.
			TT = Tabl("", "\"", t2[0], t2[1], t2[3], null, null, null, null, null, null, t2[1], t2[3]);
			DruT("p01", TT);
			 TRAZD[1]= "Dopłata";
			 // In each totals array, t2[1] is added to slots 3 and 11 and t2[3] to slots 4 and 12.
			 TRAZD[3]= TRAZD[3]+ ToDecimal(t2[1]);
			 TRAZD[4]= TRAZD[4]+ ToDecimal(t2[3]);
			 TRAZD[11]= TRAZD[11]+ ToDecimal(t2[1]);
			 TRAZD[12]= TRAZD[12]+ ToDecimal(t2[3]);
			 TRAZK[1]= "Razem z dopłatą";
			 TRAZK[3]= TRAZK[3]+ ToDecimal(t2[1]);
			 TRAZK[4]= TRAZK[4]+ ToDecimal(t2[3]);
			 TRAZK[11]= TRAZK[11]+ ToDecimal(t2[1]);
			 TRAZK[12]= TRAZK[12]+ ToDecimal(t2[3]);
			 TRAZ[3]= TRAZ[3]+ ToDecimal(t2[1]);
			 TRAZ[4]= TRAZ[4]+ ToDecimal(t2[3]);
			 TRAZ[11]= TRAZ[11]+ ToDecimal(t2[1]);
			 TRAZ[12]= TRAZ[12]+ ToDecimal(t2[3]);
		}
	}
}
