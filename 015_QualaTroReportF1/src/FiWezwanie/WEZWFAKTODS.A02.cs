/*
 * Finishes one document's printout with a total row, the amount in words and the bank account,
 * then adds its sums to running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
	public partial class WEZWFAKTODS : ReportBase
	{
		public void A02()
		{
			LineMove(-1, "p03");
			DruP(  "p03", "","","","","","","","" );
			DruP( "p02", "","","","","Razem", kw_fak, "", kw_ods );
			LineMove(1, 5);
			DruY( "e03", "", "Słownie :",Slownie(kw_fak ));
			// Firm "PEC" gets no bank account row.
			if (idfirm != "PEC")
			{
				LineMove(1, 3);
				DruP("k02","","Rachunek bankowy", kontob );
			}
			abcNADRUK = "B";
			A71();

			// The RTF block is drawn only when druk1 is false, filled from Osoba[0], Osoba[1] and
			// kontob.
			if (druk1==false)
			{
				Param("RTF2"+c_kontr,
					Osoba[0], Osoba[1],
					kontob);

				Draw("RTF",5,0,185,5,
					"RTF2","RTF2_POLA",
					"RTF2" + c_kontr);
			}

			rkw_fak += kw_fak;
			rkw_ods += kw_ods;
		}
	}
}
