/*
 * Checks one operator record and warns when its overtime hours, or its harmful-conditions hours,
 * add up to more than its total working hours.
 */
#pragma warning disable 1591
namespace QualaTro.Algor.M1.DalmeLor
{
	
	public class PKPOPERATOR: AlgorBase
	{
		public void A10()
		{
			TStan = (object[])(ReadField("id"));
			// Null intervals count as zero, and each selected column is true when the summed hours
			// exceed the worked hours.
			s3 = @"
            		select coalesce(godz_ilosc,'00:00:00'::interval) <
            							coalesce(godz_nad_ilosc,'00:00:00'::interval)
            							+coalesce(godz_nad_50,'00:00:00'::interval),
            			   coalesce(godz_ilosc,'00:00:00'::interval) <
            							coalesce(godz_szk_ilosc,'00:00:00'::interval)
            							+coalesce(godz_szk_sw,'00:00:00'::interval)
            							from zallelor_operator where id=:idd
            	";
			SqlSetCommand(s3);
			// Only the first element of the id field is bound.
			SqlAddParameter("idd", TStan[0]);
			SqlOpenQuery(0, null);
			NB = (object[])(ReadSelect(0));
			
			if(NB[0])
			{
				ShowM("Uwaga !!! Suma godzin nadliczbowych \n wieksza niż ilość godzin pracy.", "Komunikat", 0, 3);
			}
			// This check does not depend on the first one, so both warnings can be shown one after
			// the other.
			if(NB[1])
			{
				ShowM("Uwaga !!! Suma godzin szkodliwych \n wieksza niż ilość godzin pracy.", "Komunikat", 0, 3);
			}
			
		}
	}
}
#pragma warning restore 1591
