/*
 * Checks whether a contractor-person's settlement balance or overdue receivables exceed the
 * contractor's credit limit, but only when ZLEPR is "K". It warns the user and logs at most one
 * breach row. A44 reads one summed row for KONTRPERSO_id and works out the balance and the overdue
 * margin. On a breach it takes a new id from a sequence and inserts a kontr_fakt_limit row with
 * REJESTRY_id, FAKT_id and R. The balance check runs first and, through druk_limit, stops the
 * overdue check from logging.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
		public void A44()
		{
			#region kontrola_limitu

			// Zero defaults, so code reading TRozr or the flags sees zeros when the check does not
			// run.
			TRozr = Tabl(0, 0, 0, 0, 0);
			kw_fakt_limit = 0;
			is_fakt_limit = false;

			if (ZLEPR == "K")
			{
				// kw_nal adds opera 1 or 4 amounts to receivables and subtracts the rest, and
				// kw_zob does the same for liabilities with opera 2 or 3. kw_nalterm counts opera
				// 1 and 3 only once their payment term, or else the document date, has passed. The
				// UNION adds unblocked, unannulled ks_faz amounts as liabilities. Grouping gives
				// one row of id, limit, receivables, liabilities and overdue.
				s_rozr =
					@"
            	  	select id,coalesce(max(k_limit),0),coalesce(sum(kw_nal),0),coalesce(sum(kw_zob),0),coalesce(sum(kw_nalterm),0) from
            			(
            			select id_kontr as id,
            			ko.k_zadluzenia as k_limit,
            			case when nal_zob='N' then case when opera=1 or opera=4 then roz.kwota
            				else -roz.kwota end else 0 end as kw_nal,
            			case when nal_zob='Z' then case when opera=2 or opera=3 then roz.kwota
            				else -roz.kwota end else 0 end as kw_zob,
            			case when nal_zob='N' then
            			case when opera=1 and coalesce(roz.term_p,roz.d_dowodu)<now() then roz.kwota
            			when opera=2 then -roz.kwota
            			when opera=3 and coalesce(roz.term_p,roz.d_dowodu)<now() then -roz.kwota
            			when opera=4 then roz.kwota
            			else 0
            			end
            			else 0 end as kw_nalterm
            			from ks_rozrachunki roz
            			join kontr_perso on roz.id_kontr_perso=kontr_perso.id and kp='K'
            			join kontr ko on ko.id=kontr_perso.id_kontr
            			where kontr_perso.id=:id_kontr_perso
            			UNION ALL
            			SELECT ko.id AS id,0 as k_limit,0 as kw_nal,d.kwota as kw_zob,0 as kw_nalterm
            			FROM ks_faz d
            			LEFT JOIN kontr_perso kope ON d.id_kontr_perso = kope.id
            			LEFT JOIN kontr ko ON kope.id_kontr = ko.id
            			WHERE d.bloka_dekr = false AND d.anul = false and d.id_kontr_perso=:id_kontr_perso
            			) xxx group by id
                        ";

				SqlSetCommand(s_rozr);
				SqlAddParameter("id_kontr_perso", KONTRPERSO_id);

				SqlOpenQuery(0);
				TRozr = ReadSelect(0) as object[];
				// With no row, every sum stays zero and the limit check below is skipped.
				if (IsSelect == false)
					TRozr = Tabl(0, 0, 0, 0, 0);

				kw_limit = TRozr[1];
				// A limit of 1 or less, including a missing limit coalesced to 0, disables the
				// check.
				if (kw_limit > ToDecimal(1))
				{
					// Example: limit 1000, receivables 1500 and liabilities 200 give a balance of
					// 1300, so the limit is exceeded by 300. Overdue receivables of 600 give 500 -
					// 600 = -100, an overdue excess of 100.
					kw_nalzob = TRozr[2] - TRozr[3];
					kw_przeter = TRozr[1] / 2 - TRozr[4];

					// Records that a breach row was written, so one call never logs both breaches.
					druk_limit = 0;
					if (kw_nalzob > kw_limit)
					{
						ShowM("Przekroczony limit dla kontrahenta o " + ToString(kw_nalzob - kw_limit) + " zł.", "Limit kontrahenta", 0);
						druk_limit = 1;

						// The new row id is taken from the sequence before the insert and read
						// through query slot 5, apart from slot 0 used for the settlement row.
						SqlSetCommand("select  nextval('kontr_fakt_limit_id_seq')", 0);
						SqlOpenQuery(5);
						TID = ReadSelect(5) as object[];

						s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
						SqlSetCommand(s_g);

						SqlAddParameter("TID", TID[0]);
						SqlAddParameter("data", Data());
						SqlAddParameter("user_login", user);
						SqlAddParameter("zlepr", "K");
						SqlAddParameter("id_kontr_perso", KONTRPERSO_id);
						SqlAddParameter("kontr_limit", kw_limit);
						// The logged saldo is the positive balance that exceeded the limit.
						SqlAddParameter("kontr_saldo", kw_nalzob);
						SqlAddParameter("id_mg_rejestry", REJESTRY_id);
						SqlAddParameter("id_mg_sprzedaz", FAKT_id);
						SqlAddParameterT<decimal>("fakt_kwota", R);

						SqlOpenDml();
					}

					// Overdue receivables exceed half the limit when kw_przeter is negative.
					if (kw_przeter < 0 && druk_limit == 0)
					{
						ShowM("Przekroczony limit dla faktur przeterminowanych kontrahenta o "
						+ ToString(-kw_przeter) + " zł.", "Limit kontrahenta", 0);

						SqlSetCommand("select  nextval('kontr_fakt_limit_id_seq')", 0);
						SqlOpenQuery(5);
						TID = ReadSelect(5) as object[];

						s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";

						SqlSetCommand(s_g);

						SqlAddParameter("TID", TID[0]);
						SqlAddParameter("data", Data());
						SqlAddParameter("user_login", user);
						SqlAddParameter("zlepr", "K");
						SqlAddParameter("id_kontr_perso", KONTRPERSO_id);
						SqlAddParameter("kontr_limit", kw_limit);
						// Here saldo holds the negative overdue margin rather than the balance, so
						// the two kinds of row differ by sign.
						SqlAddParameter("kontr_saldo", kw_przeter);
						SqlAddParameter("id_mg_rejestry", REJESTRY_id);
						SqlAddParameter("id_mg_sprzedaz", FAKT_id);
						SqlAddParameterT<decimal>("fakt_kwota", R);

						SqlOpenDml();
					}
				}
			}
			#endregion

		}

	}
}
