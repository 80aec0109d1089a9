/*
 * Asks for a calculation date, runs ka_vprzegladarka for it, then refreshes the HS21 grid.
 */
using System;
#pragma warning disable 0219

namespace QualaTro.Algor.P1.Kadry
{
	public class BHS21F: AlgorBase
	{
		public void A00()
		{
			object T23;
			
			// The first ten characters of the current date's text serve as the default.
			a = ToString(Substring(ToString(Data()), 0, 10));
			
			x = a;
			
			T23 = MyInputBox(  "DateTimePicker", "Podaj datę wyliczenia danych", x, "" );
   			x = T23;
			
			if( (x == "Cancel") )
			return;
			
			// An empty answer falls back to that default.
			if( !IsEmpty(x) )
			_data = x;
			else
			_data = a;
			
			SqlSetCommand(" SELECT ka_vprzegladarka(:_data::date) " );
			
			SqlAddParameterT<DateTime>( "_data", _data );
			
			SqlOpenDml();
			
			GridRefresh( "HS21");

			return;
	
		}
	}
}
