/*
 * Asks the user for confirmation, then queries distinct phone numbers from repair orders and opens
 * telefony.xls.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.N1.NaFunkcje
{
	// Export do excela numery telefonow z NA

	public class NATELEFON : AlgorBase {

		public void A00()
		{


			k					= ShowM("Czy chcesz wyeksportować numery telefonów ze zleceń naprawy?",
										"Komunikat",4,1);
			// 6 is DialogResult.Yes, so nothing runs on any other answer.
			if (k == 6)
			{
				// Notes and contact are concatenated with nulls as empty text, extracted phones
				// become rows, and spaces are stripped so '600 100 200' and '600100200' collapse
				// to one number.
				s1				= @"
            				select telefon, uwagi, kontakt
            				from ( select distinct on (replace(telefon,' ','')) replace(telefon,' ','') as telefon, uwagi, kontakt
            				       from( select unnest(a) as telefon, uwagi, kontakt
            					     	 from ( select uwagi, kontakt, iksys.extract_string((coalesce(uwagi,'')||coalesce(kontakt,'')::text),'telefon'::text) as a
            						            from na_zlec_naprawy
            							        where uwagi is not null or kontakt is not null
            							) x
            						) y
            				) z
            				order by telefon
            	";

				SqlSetCommand(s1);
				SqlOpenQuery();


				OpenExcel("telefony.xls","","");
			}
		}
	}
}
