/*
 * Generates inventory differences for a chosen asset group through the database function
 * st.inwentaryzacja_roz, but first refuses groups whose inventory is marked finished and years
 * older than the S1 module's calendar year. A00 takes the group from a form field and the year
 * from a toolbar. After the user confirms, it counts the group's sheets that have no sheet number.
 * If that count is zero, it generates straight away. Otherwise the user decides whether to run
 * with the second argument true or false. Each run shows the function's message (or a success
 * text) and refreshes the TI03 grid.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.S1.Srodki
{
	public class BTI02B : AlgorBase
	{
		public void A00()
		{
			GR = ReadField("id_st_grupa", "grupa");
			// With no group id selected, the method ends without any message.
			if( IsEmpty(GR[0]) )return;
			SqlSetCommand("select coalesce(zakonczona,false) FROM st_grupa where id = :_id");
			SqlAddParameterT<long>("_id", GR[0]);
			SqlOpenQuery();
			T = ReadSelect();
			// Because of coalesce, a group whose completion flag is null counts as open.
			if( T[0] )
			{
				ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat", 0, 2);
				return;
			}
			r = ToInt(GetToolStripValue("TI02", "TI02_rok"));
			// True when the module's rok_kal is at most the chosen year, so any year earlier than
			// the module year is rejected as archival.
			SqlSetCommand(@" select rok_kal <= :_rok_kal from iksys.moduly where modul = 'S1' ");
			SqlAddParameter("_rok_kal", r);
			SqlOpenQuery();
			TN = ReadSelect();
			if( !TN[0] )
			{
				ShowM("Rok generowania archiwalny - Generowanie anulowane ", "Komunikat", 0, 2);
				return;
			}
			k = ShowM("Czy wykonać generowanie różnic dla grupy " + GR[1] + " ?", "Komunikat", 4, 1); //k=6 Tak, k=7 Nie
			if( k == 6 )
			{
				SqlSetCommand(@"select count(*) from st_arkusz a join st_grupa g on g.id=a.id_st_grupa where g.id=:id_gr::bigint and nr_arkusza is null ");
				SqlAddParameter("id_gr", GR[0]);
				SqlOpenQuery();
				S = ReadSelect();
				// Zero sheets without a number lets generation run without the follow-up prompt.
				if( S[0] == 0 )
				{
					SqlSetCommand(" select st.inwentaryzacja_roz(:_rok_kal::int2,false,:id_gr::bigint);");
					SqlAddParameter<short>("_rok_kal", rokKal);
					SqlAddParameterT<long>("id_gr", GR[0]);
					SqlOpenQuery();
					KOM = ReadSelect();
					if( KOM[0] != null && !IsEmpty(KOM[0]) )
					{
						ShowM(KOM[0], "Komunikat", 0, 0);
					}
					else
					{
						ShowM("Generowanie różnic zakończone powodzeniem", "Komunikat", 0, 0);
					}
					GridRefreshForm("Środki trwałe", "TI03");
					return;
				}
				x = ShowM("Generowanie już było wykonane, skasować poprzednie różnice ?", "Komunikat", 3, 1); //x=6 tak , x=7 nie
				if( x == 6 )
				{
					// True is passed only when the user agreed to delete the previous differences.
					SqlSetCommand(@" select st.inwentaryzacja_roz(:_rok_kal::int2,true,:id_gr::bigint);");
					SqlAddParameter<short>("_rok_kal", rokKal);
					SqlAddParameterT<long>("id_gr", GR[0]);
					SqlOpenQuery();
					KOM = ReadSelect();
					if( KOM[0] != null && !IsEmpty(KOM[0]) ) //jest komunikat
					{
						ShowM(KOM[0], "Komunikat", 0, 0);
					}
					else
					{
						ShowM("Generowanie różnic zakończone powodzeniem", "Komunikat", 0, 0);
					}
					GridRefreshForm("Środki trwałe", "TI03");
					return;
				}
				// Answering No still regenerates, passing false instead of true.
				if( x == 7 )
				{
					SqlSetCommand(" select st.inwentaryzacja_roz(:_rok_kal::int2,false,:id_gr::bigint);");
					SqlAddParameter<short>("_rok_kal", rokKal);
					SqlAddParameterT<long>("id_gr", GR[0]);
					SqlOpenQuery();
					KOM = ReadSelect();
					if( KOM[0] != null && !IsEmpty(KOM[0]) )
					{
						ShowM(KOM[0], "Komunikat", 0, 0);
					}
					else
					{
						ShowM("Generowanie różnic zakończone powodzeniem", "Komunikat", 0, 0);
					}
					GridRefreshForm("Środki trwałe", "TI03");
					return;
				}
				// Reached for any answer other than 6 or 7.
				ShowM("Generowanie różnic anulowane", "Komunikat", 0, 2);
			}
		}
	}
}
