/*
 * Filters the na_zlec_naprawy grid by the register id read from the MR01NAP toolbar, ordered by
 * numer.
 */
using System;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class MR01NAPWSZ : AlgorBase
	{
		public void A00()
		{
			// PROD_I -------------
			rej = GetToolStripValue("MR01NAP","MR01NAP_id_na_zlec_rejestry");
			long idRej;
			string rejTekst = Convert.ToString((object)rej);
			// Non-numeric values become NULL, and "= NULL" matches no rows.
			wh = "id_na_zlec_rejestry= " + (long.TryParse(rejTekst, out idRej) ? idRej.ToString() : "NULL");
			GridSelect("*","na_zlec_naprawy",wh,"","","","numer");
			// PROD_F -------------
		}
	}
}
