/*
 * Fills a template found by the current record's id with values computed for the master record's
 * id and a date, then opens it.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.P1.WydrukiWlasne
{
public class HR11WDRU : AlgorBase
{
	public void A00()
	{
		T = ReadField("id", "d_oblicz");
		T1 = ReadFieldMaster("id");
		// An empty date falls back to today's date from the database server.
		if (IsEmpty(T[1]))
		{
			SqlSetCommand("select Now()::date"); SqlOpenQuery();
			D = ReadSelect();
			T[1] = D[0];
		}
		SqlSetCommand("select sciezka from ka_wydruki where id=:_id "); 
		SqlAddParameter("_id", T[0]);
		SqlOpenQuery();
		Sciezka = ReadSelect();
		sciezka = ToString(Sciezka[0]);
		SqlSetCommand("select  raporty_szablon_umowy(Array[:_id::text,:_d::text])"); 
		SqlAddParameter("_id", T1[0]);
		SqlAddParameterT<String>("_d", T[1]);
		SqlOpenQuery(1);
		SEL = ReadSelect(1);
		// An empty stored path skips the document step.
		if (!IsEmpty(Sciezka[0]))
		{
			DocRead(sciezka);
			DocReplaceSelect(SEL[0]);
			DocOpen();
		}
	}
}
}
