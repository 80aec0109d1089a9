/*
 * Queries kraty.wysylki_paczki_spec through GridSelect for rows whose lista_paczek contains an
 * underscore or asterisk, optionally narrowed by the toolbar text as a whole-value regex on
 * nr_zlec.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
public class PRP06_find : AlgorBase
{
	public void A05()
	{



		find = GetToolStripValue("PRP06","PRP06_find");

		// A lone +, *, ( or ) would make the ^(...)$ pattern invalid, so the method returns
		// without querying.
		if(find == "+"
			|| find == "*"
			|| find == "("
			|| find == ")")
		{
			return;

		}

		wh = @" lista_paczek ~ '(\_|\*)' ";

		if (Length(find) > 0) 
		{
			// Doubling quotes keeps the text inside the SQL literal, while regex syntax still
			// applies: "12|15" matches nr_zlec 12 or 15.
			wh = wh + " and nr_zlec::text~'^(" + (find + "").Replace("'", "''") + ")$'";
		}


		GridSelect (
			"*, id_kontr_perso as f_id_kontr_perso",
			" kraty.wysylki_paczki_spec ",
			wh,
			"",
			"",
			"",
			@" rok_kal,rejestr,nr_zlec,nr_podzlec");//order

	}
}
}
