/*
 * Validation and follow-up hooks for a payroll list record. A06 stops edits and A11 stops deletion
 * when the "status" field is set. A09 and A10 react to a change of the payout date d_wyplaty. A09
 * asks for a second password when the old date is in the past. A10 recalculates the list's
 * pl_bpeditb rows and restamps the list.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public class PN03 : AlgorBase
    {

		public void A06()
		{
			T = ReadField("status");
			// A truthy status marks the list as locked, and failure is reported by setting result
			// to false.
			if(T[0])
			{
				ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
				result = false;
			};

		}

		public void A09()
		{
			DO = ReadFieldOld("d_wyplaty", "id");

			DN = ReadField("d_wyplaty", "id");
			// This check runs only for firm "WPK", and only when a non-empty old date is changed.
			if(idfirm == "WPK" && !IsEmpty(DO[0]) && !Equals(DO[0], DN[0]))
			{
				// coalesce turns a null comparison into false, so a null old date never asks for
				// the password.
				SqlSetCommand(" select coalesce(:_data<now()::date,false) ");
				SqlAddParameterT<DateTime>("_data", DO[0]);
				SqlOpenQuery();
				T6 = ReadSelect();
				if(T6[0])
				{
					ShowM("Data wypłaty jest  archiwalna - konieczne jest drugie hasło żeby zmienić datę wypłaty", "Płace", 0, 2);
					b = Haslo2();
					if(!b)
					{
						result = false;
						return;
					};
				};
			};

		}

		public void A10()
		{
			DO = ReadFieldOld("d_wyplaty", "id");

			DN = ReadField("d_wyplaty", "id");
			id_listy= DN[1];

			a = true;
			// An empty old date counts as unchanged, so setting the date for the first time
			// triggers no recalculation.
			if(IsEmpty(DO[0]))
			{
				a = true;
			}
			else
			{
				a = Equals(DO[0], DN[0]);
			};

			if(!a)
			{
				SqlSetCommand(" SELECT id FROM pl_bpeditb WHERE id_pl_listy=:_id limit 1");
				SqlAddParameter("_id", id_listy);
				SqlOpenQuery();
				PL = ReadSelect();
				// The first query only tests whether any row exists.
				if(IsSelect)
				{
					ShowM("Zmieniono datę wypłaty - nastąpi teraz przeliczenie listy", "Płace", 0, 2);
					SqlSetCommand(" SELECT id from pl_bpeditb WHERE id_pl_listy=:id ");
					SqlAddParameter("id", id_listy);
					SqlOpenQuery(1);
					dynamic iD;
					// Each id read through query slot 1 is passed to place.um_bezosob.
					while(SqlRead(1, out iD))
					{
						SqlSetCommand("select  place.um_bezosob(:_id::int8)");
						SqlAddParameter("_id", iD[0]);
						SqlOpenDml();
					};
				};
				// This runs even when no pl_bpeditb rows exist, and it records the current
				// database user, date and time.
				s1 = " UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),\r\n            \t\t\td_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)\r\n            \t\t\tWHERE id = :idd\r\n            \t\t";
				SqlSetCommand(s1);
				SqlAddParameter("idd", id_listy);
				SqlOpenDml();
				GridRefresh("PN03", id_listy);
			};

		}

		public void A11()
		{
			T = ReadField("status");
			if(T[0])
			{
				ShowM("Lista zablokowana - nie można kasować", "Płace", 0, 2);
				result = false;
			};

		}

    }
}
