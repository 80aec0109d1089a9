/*
 * Three handlers run one identical check: each passes the PRO00 panel's id and the fixed 'Z' to
 * produkcja.uprawnienia and, when the first value returned is false, shows a message and sets
 * result to false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO00UWAGI : AlgorBase
	{
		public void A04()
		{
			TP = ReadFieldPanel("PRO00", "id");
			// The id goes in as a named parameter, cast to text in SQL.
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
			SqlAddParameterT("_id", TP[0]);
			SqlOpenQuery();
			S = ReadSelect();
			// When the first value is true, result is left unchanged.
			if( !S[0] )
			{
				ShowM("Projekt zamknięty", "Komunikat");
				result = false;
				return;
			}
		}
		
		public void A06()
		{
			TP = ReadFieldPanel("PRO00", "id");
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
			SqlAddParameterT("_id", TP[0]);
			SqlOpenQuery();
			S = ReadSelect();
			if( !S[0] )
			{
				ShowM("Projekt zamknięty", "Komunikat");
				result = false;
				return;
			}
		}
		
		public void A11()
		{
			TP = ReadFieldPanel("PRO00", "id");
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
			SqlAddParameterT("_id", TP[0]);
			SqlOpenQuery();
			S = ReadSelect();
			if( !S[0] )
			{
				ShowM("Projekt zamknięty", "Komunikat");
				result = false;
				return;
			}
		}
		
		public PRO00UWAGI() : base()
		{
		}
		
	}
	
}
