/*
 * Guards and follow-up steps for editing payroll lists. A06 and A11 block editing and deleting a
 * list whose status field is set, by clearing result. A09 and A10 react to a change of the payout
 * date d_wyplaty by comparing ReadFieldOld against ReadField. A09 asks firm WPK for a second
 * password when the old date is already past. A10 either moves the date in pl_bparch (ODG, WPK) or
 * recalculates every spec row of the list.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
	public class PN01 : AlgorBase
	{
		public void A06 ()
		{
			T = ReadField("status");
			if (T[0])
			{
				ShowM (@"Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
				result = false;
			}

		}

		/* 1 M-110 Zmiana daty wyplaty - inny miesiac */
		public void A09 ()
		{

			DO = ReadFieldOld("d_wyplaty", "id");
			DN = ReadField("d_wyplaty", "id");

			// The check runs only when an old date existed and now differs; coalesce makes a null
			// comparison count as not archival.
			if (idfirm == "WPK" && !IsEmpty(DO[0]) && !Equals(DO[0], DN[0])) 
			{
				SqlSetCommand (@" select coalesce(:_data<now()::date,false) ");
				SqlAddParameterT<DateTime> ("_data", DO[0]);
				SqlOpenQuery(0);
				T6 = ReadSelect(0);
				

				if (T6[0])
				{
					ShowM (@"Data wypłaty jest  archiwalna - konieczne jest drugie hasło żeby zmienić datę wypłaty", "Płace", 0, 2);
					b = Haslo2();
					if (!b)
					{
						result = false;
						return;
					}
				}
			}
		}

		/* 1 M-110 Zmiana daty wyplaty - inny miesiac */
		public void A10 ()
		{

			DO = ReadFieldOld("d_wyplaty", "id");
			DN = ReadField("d_wyplaty", "id");

			id_listy = DN[1];

			// a stays true, meaning no change, when the old date is empty, so only changing an
			// existing date triggers the work below.
			a = true;
			if (IsEmpty(DO[0])) 
				a = true;
			else
				a = Equals(DO[0], DN[0]);

			if (!a)
			{
				// These firms only move the date in pl_bparch and return early, so pl_listy is not
				// stamped and the grid is not refreshed.
				if (idfirm == "ODG" || idfirm == "WPK")
				{
					SqlSetCommand (@" UPDATE pl_bparch SET d_wyplaty=:_data WHERE id_pl_listy=:idd ");
					SqlAddParameter ("idd", id_listy);
					SqlAddParameterT<DateTime> ("_data", DN[0]);
					SqlOpenDml();
					ShowM (@"Zmieniono datę wypłaty - nie zapomnij przeliczyć teraz listy", "Płace", 0, 2);
					return;
				}
				else
				{
					s1 = @"
            			SELECT id, id_pl_listy, id_ka_umowy,rok,mc
            			FROM pl_listy_spec
            			WHERE id_pl_listy = :idd
            		";
					SqlSetCommand (s1);
					SqlAddParameter ("idd", id_listy);
					SqlOpenQuery(1);
					TOs = ReadSelect(1);
					if (IsSelect)
					{
						ShowM (@"Zmieniono datę wypłaty - nastąpi teraz przeliczenie listy", "Płace", 0, 2);

						// Przeliczanie

						SqlSetCommand (@" SELECT pl_algorytm FROM firma ");
						// Query slot 1 stays open over the spec rows, so the queries inside the
						// loop use slots 0 and 2.
						SqlOpenQuery(0);
						TAlg = ReadSelect(0);

						SqlSetCommand (@" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf order by id desc limit 1 ");
						SqlOpenQuery(0);
						TFirma = ReadSelect(0);
						// For example, idfirm AB with branch C gives PLOBLBABC.
						alg = "PLOBLB" + TFirma[0] + TFirma[1];

						TPr = Tabl(0, 0, 0, 0, 0, 0, 0);
						T2 = Tabl();
						// PL_SHOW is cleared before the run, so the entries read after the loop
						// are the ones this run added.
						DTVRemove("PL_SHOW");
						CurRecordZero(1);
						dynamic TR;
						while (SqlRead(1, out TR))
						{
							TOs = TablCopy(TR);
							SqlSetCommand (@" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
							SqlAddParameter ("r", TR[3]);
							SqlAddParameter ("m", TR[4]);
							SqlAddParameter ("u", TR[2]);
							SqlOpenQuery(2);
							TLp = ReadSelect(2);
							// lporz_max bounds the sequence number passed last to the read and
							// write calls, counting from 1.
							lporz_max = TLp[0];

							// With pl_algorytm set, each sequence number is read, run through alg
							// and written back in turn; otherwise AB_READ_WRITE receives lporz_max
							// itself.
							if (TAlg[0])
							{
								for (int i = 1; i <= lporz_max; i++)
								{
									// TR columns follow the select: id, id_pl_listy, id_ka_umowy,
									// rok, mc.
									TPr[0] = ToInt(ToString(TR[0]));
									TPr[1] = ToInt(ToString(TR[1]));
									TPr[2] = ToInt(ToString(TR[2]));
									TPr[3] = ToInt(ToString(TR[3]));
									TPr[4] = ToInt(ToString(TR[4]));
									TPr[6] = ToInt(ToString(i));
									AB_READ (TPr[3],TPr[4],TPr[2],TPr[1],TPr[6]);
									RunAlgor (alg, 0);
									S_WRITE (TPr[3],TPr[4],TPr[2],TPr[1],TPr[6]);

								}
							}
							else
							{
								TPr[1] = ToInt(ToString(TR[1]));
								TPr[2] = ToInt(ToString(TR[2]));
								TPr[3] = ToInt(ToString(TR[3]));
								TPr[4] = ToInt(ToString(TR[4]));
								AB_READ_WRITE(TPr[3],TPr[4],TPr[2],TPr[1],lporz_max);
							}
						}


						keyT = @"PL_SHOW";
						r = DTVCount(keyT);
						if (r > 0)
						{
							// Gathers the third column of each PL_SHOW entry into one table, shown
							// only when it has rows.
							for (int i = 1; i <= r; i++)
							{
								keyV = DTVReadKeyV(keyT, i);
								T1 = DTVTabl(keyT, keyV);
								TablAdd(T2, T1[2]);
							}
							if (TablCount(T2) > 0)
								ShowT (T2);
						}
					}
				}

				// Stamps the list with the current user's osoba and today's date and time, then
				// refreshes its grid row.
				s1 = @" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
            			d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
            			WHERE id = :idd
            		";
				SqlSetCommand (s1);
				SqlAddParameter ("idd", id_listy);
				SqlOpenDml();
				GridRefresh ("PN01", id_listy);
			}
		}

		public void A11 ()
		{
			T = ReadField("status");
			if (T[0])
			{
				ShowM (@"Lista zablokowana - nie można kasować", "Płace", 0, 2);
				result = false;
			}
		}
	}
}
