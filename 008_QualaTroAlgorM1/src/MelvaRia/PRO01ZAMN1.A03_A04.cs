/*
 * A03 looks up the selected registry's name and calls A43 when its id differs from the one saved
 * on the view. A04 checks the panel's project through produkcja.uprawnienia and blocks it by
 * setting result to false.
 */
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
	public partial class PRO01ZAMN1: AlgorBase
	{

		public void A03()
		{
			TRP = ReadField(new string[] {"id_mg_zam_rejestry", "id", "id_mg_zam_obce_column"});
			SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
			SqlAddParameterT<long>("id_r", TRP[0]);
			SqlOpenQuery(0, null);
			TR = ReadSelect(0);
			if (! IsSelect) 
			{
				// When no row matches, rej becomes an empty string instead of reading an empty
				// result.
				TR = Tabl(new object[] {""});
			}
			rej = TR[0];
			T3 = ReadView(":ZAMN1IDREJ");
			// A43 runs only on a change, for example when the view holds 5 and the field now holds
			// 7.
			if (! Equals(T3[0], TRP[0])) 
			{
				A43();
			}
			// obecne ustawienie rejestru
			_id_rej = TRP[0];
			// zapis wartości początkowej na widoku
			SaveView(":ZAMN1IDREJ", _id_rej);
					
			return;

		}

		public void A04()
		{
			TP = ReadFieldPanel(new string[] {"PRO00", "id"});
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
			SqlAddParameterT<string>("_id", TP[0]);
			SqlOpenQuery(0, null);
			S = ReadSelect(0);
			// A false answer from the function shows the message and sets result to false.
			if(! S[0])
			{
				ShowM("Projekt zamknięty", "Komunikat");
				result = false;
				return;
			}
		}

	}
}
