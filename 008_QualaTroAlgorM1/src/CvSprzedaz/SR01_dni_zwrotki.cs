/*
 * Checks and fills a sales payment term from a days-after-delivery count. A02 rejects the count
 * when the mg_spzap record chosen in the form has b_data set. A03 adds the count to the date in
 * d_zwrotki and stores the value returned by termin_czarny in term_p.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01_dni_zwrotki : AlgorBase
	{

		public void A02()
		{	
			// Indexes in TGr follow the field order: [1] is the days count, [2] the date and [3]
			// the mg_spzap id.
			TGr = ReadField("term_p","dni_zwrotki","d_zwrotki","id_mg_spzap");
			if (Coalesce(TGr[1],0) != 0)
			{	SqlSetCommand(" SELECT coalesce(b_data,false)  FROM mg_spzap WHERE id=:id_rej::bigint ");
				SqlAddParameterT<long>("id_rej",TGr[3] );
				SqlOpenQuery();
				TW = ReadSelect();
				if (TW[0] == true)
				{
					ShowM("Przy wypełnianiu pola <Dni od daty dostarczenia> należy wybrać sposób płatności na którym nie będzie drukował się termin płatności na fakturze. \n W słowniku sposobów płatności  pole <Drukować datę terminu płatności> powinno byc ustawione na NIE\n\n Usuń wartość tego pola i zmień sposób płatności");
					// Setting result to false rejects the entry after the message is shown.
					result = false;
				}
			}
		}

		public void A03()
	{	TGr = ReadField("term_p","dni_zwrotki","d_zwrotki");
		if (!IsEmpty(TGr[1]) && TGr[1]>0 && !IsEmpty(TGr[2]))
		{	
			// For example, d_zwrotki plus 14 gives the date fourteen days later, which
			// termin_czarny may then change.
			dynamic tel =TGr[2].AddDays(TGr[1]);
			SqlSetCommand("select public.termin_czarny(:d::date)");
			SqlAddParameterT<DateTime>("d",tel);
			SqlOpenQuery();
			R = ReadSelect();
			tel = R[0];
			SaveField("term_p",tel);
		}
		else 
		{
			// When days are set but no date is given, term_p is cleared.
			if (!IsEmpty(TGr[1]) && TGr[1]>0 && IsEmpty(TGr[2])) 
			{ 
				SaveField("term_p",NULL); 
			}
		}
	}
	}


}
