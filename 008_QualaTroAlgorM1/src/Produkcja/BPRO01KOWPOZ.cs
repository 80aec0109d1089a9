/*
 * Checks produkcja.uprawnienia for the project id on panel PRO00, then, after confirmation, passes
 * the selected grid row id, the PRO00 id and the PRO01KO2 id to produkcja.przepisz. A failed check
 * shows a message and sets result to false.
 */
#pragma warning disable 1591
namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO01KOWPOZ : QualaTro.Algor.AlgorBase
	{
		
		public  void A00()
		{
			TP=(object[])ReadFieldPanel("PRO00","id");
			SqlSetCommand(@" SELECT produkcja.uprawnienia('Z'::text,:_id::text)");
			SqlAddParameterT<string>("_id",TP[0]);
			SqlOpenQuery();
			S=(object[])ReadSelect();
			// A false first column stops here, writing nothing.
			if (!S[0])
			{
				ShowM("Projekt zamknięty","Komunikat",0,2);
				this.result=false;
			}
			else
			{
				k = ShowM("Czy przekopiować wybrana pozycję z kosztorysu ?","Komunikat",4,1);
				// Only a ShowM return of 6 runs the DML.
				if (k==6)
				{
					T=(object[])ReadField("id");
					T1=(object[])ReadFieldPanel("PRO00","id");
					T2=(object[])ReadFieldPanel("PRO01KO2","id");
					SqlSetCommand(@" SELECT produkcja.przepisz(:id1::bigint,:id2::bigint,:idp::bigint,null::bigint);");
					SqlAddParameterT<long>("id1",T[0]);
					SqlAddParameterT<long>("id2",T1[0]);
					SqlAddParameterT<long>("idp",T2[0]);
					SqlOpenDml();
					// Both refreshes follow the DML so PRO01 shows its effect.
					GridRefresh("PRO01");
					RefreshCounters("PRO01");
				}
			}
		}
	}
}
#pragma warning restore 1591
