/*
 * Prints the closing rows of a report page through DruP, all in the "p04" row style: a total line
 * for the page and one for the sheet, each with its position range, then a signature caption row
 * and dotted lines for signatures.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
	public partial class BTI02RAP2 : ReportBase
	{
		public void A92()
		{
			// The page line reads _nrstrony with lps0 to lps1, and the sheet line reads Dane[7]
			// with lpa0 to lpa1; A92 only reads these values and does not update them.
			DruP("p04", "", "Razem strona nr " + ToString(_nrstrony) + " od poz. " + ToString(lps0) + " do poz. " + ToString(lps1), "", "", "", "", "", "");
			DruP("p04", "", "Razem arkusz nr " + Dane[7] + " od poz. " + ToString(lpa0) + " do poz. " + ToString(lpa1), "", "", "", "", "", "");
            // Only the left caption depends on idfirm: "PEC" gets the shorter team caption, and
            // any other value, null included, gets the longer commission caption.
            if (idfirm != "PEC")
            {
                base.DruP(new string[] { "p04", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "", "" });
            }
            else
            {
                base.DruP(new string[] { "p04", "", "Podpis Zespołu Spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "", "" });
            }
			base.DruP(new string[]
			{
				"p04",
				"",
				"Przewodniczący  ...............................................",
				"",
				"",
				"",
				"...............................................",
				"",
				""
			});
			base.DruP(new string[]
			{
				"p04",
				"",
				"Członkowie         ...............................................",
				"",
				"",
				"",
				"",
				""
			});
			base.DruP(new string[]
			{
				"p04",
				"",
				"______________...............................................",
				"",
				"",
				"",
				"",
				""
			});
		}
	}
}
