/*
 * Reacts to a change of the record's id_delegacje_kraj: A01 keeps the current value in TT1, and
 * A03 compares it with the value now read. When they differ, A03 saves the country's currency. If
 * id_delegacje_combo is also set, it saves that combo's percent, rate and currency, and for a
 * nonzero quantity it computes wartosc.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
public class HR20D_id_delegacje_kraj : AlgorBase
{
	public void A01()
	{
		TT1 = ReadField("id_delegacje_kraj");
	}

	public void A03()
	{
		r = IsNewRecord();
		// A new record has no earlier value, so A01's snapshot is replaced by Tabl(NULL).
		if ((bool)r)
			TT1 = Tabl(NULL);
		TT2 = ReadField("id_delegacje_kraj", "id_delegacje_combo");
		T = ReadField2("ilosc");
		if (!(bool)(Equals(TT1[0], (TT2[0]))))
		{
			// A null country id matches the row named 'POLSKA'.
			s1 = " select k.id_ks_waluta\r\n             \t\t\tfrom delegacje_kraj k\r\n            \t\t\twhere case when :idk is null then k.nazwa='POLSKA' else k.id=:idk end\r\n            \t\t\t";
			SqlSetCommand(s1);
			SqlAddParameterT<long>("idk", (TT2[0]));
			SqlOpenQuery();
			TS = (object[])ReadSelect();
			SaveField("id_ks_waluta", TS[0]);
			if ((bool)!(IsEmpty(TT2[1])))
			{
				// kodalgor 1 takes the country's daily rate and 2 its lodging rate. 3 takes the
				// combo's own percentage as the rate, with null percent and currency.
				s1 = "select\r\n            \t\t\t        case when c.kodalgor=3 then null::numeric\r\n            \t\t\t\t    else\r\n            \t\t\t\t        case when coalesce(k.nazwa,'POLSKA')='POLSKA' then stawka_procent else stawka_procent_zagranica end\r\n            \t\t\t        end\tas procent,\r\n            \t\t\t        case when c.kodalgor=1 then k.dieta_stawka\r\n            \t\t\t             when c.kodalgor=2 then k.nocleg_stawka\r\n            \t\t\t             when c.kodalgor=3 then c.stawka_procent\r\n            \t\t\t        else null\r\n            \t\t\t        end as stawka,\r\n            \t\t\t        case when c.kodalgor=3 then null::bigint else k.id_ks_waluta end\r\n            \r\n            \t\t\tfrom delegacje_combo c\r\n            \t\t\tleft join delegacje_kraj k on case when :idk is null then k.nazwa='POLSKA' else k.id=:idk end\r\n            \t\t\twhere c.id=:idc\r\n            \t\t\t";
				SqlSetCommand(s1);
				SqlAddParameterT<long>("idc", (TT2[1]));
				SqlAddParameterT<long>("idk", (TT2[0]));
				SqlOpenQuery();
				TS = (object[])ReadSelect();
				// This currency overwrites the one saved above.
				SaveField("procent", (TS[0]), "stawka", (TS[1]), "id_ks_waluta", (TS[2]));
				if ((bool)((T[0]) != (0)))
				{
					// For ilosc 2, stawka 45 and procent 50 this gives 2*45*0.5 = 45.00. A null
					// rate or percent counts as 1.
					SqlSetCommand("select round(coalesce(:ilosc::numeric,0)*coalesce(:stawka::numeric,1)*coalesce(:procent::numeric*0.01,1),2)");
					SqlAddParameterT<decimal>("ilosc", (T[0]));
					SqlAddParameterT<decimal>("stawka", (TS[1]));
					SqlAddParameterT<decimal>("procent", (TS[0]));
					SqlOpenQuery();
					TW = (object[])ReadSelect();
					SaveField("wartosc", (TW[0]));
				}
			}
		}
	}
}
}
