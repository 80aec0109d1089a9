/*
 * Filters the bank-fee grid by the toolbar's year and search text, matching both as regular
 * expressions.
 */
using QualaTro.Algor.F1;
using System;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
public class KR05RAPOPL : AlgorBase
{
public void A01()
{
r = GetToolStripValue("KR05RAPOPL", "KR05RAPOPL_rok_kal");
find = GetToolStripValue("KR05RAPOPL", "KR05RAPOPL_find");

    if(!IsEmpty(find))
    {
	SqlSetCommand(@" select valid_regular(:a ::text) ");
	SqlAddParameterT<string>( "a", find );
	SqlOpenQuery();
	VAL = (object[])ReadSelect(0);
	// The search text is replaced by what valid_regular returns.
	find = VAL[0];
	wh = @" rok_kal::text ~'" + ToString(r).Replace("'", "''") + "'";
        // If that result is empty, the grid is not reloaded.
        if(Length(find) > 0)
	{
	wh = wh + " and row(uzytkownik,znak_sprawy,nr_decyzji)::text ~* '" + find.ToString().Replace("'", "''") + "'";
    	fr = " v_wpx_oplaty_bank ";
	sel = " * ";
	GridSelect( sel, fr, wh, "", "", "", "rok,oddz,zlew,lporz");
	GridFirstRec(); 
	};
    }
}
  }
}
