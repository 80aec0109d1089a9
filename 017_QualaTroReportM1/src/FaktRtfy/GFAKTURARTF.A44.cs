/*
 * Records an invoice print and checks the current party's credit limit. For ZLEPR "K" it sums the
 * party's settlements and unposted, uncancelled ks_faz amounts into one row. It compares the
 * balance with the limit, and half the limit with the overdue receivables. On a breach it warns
 * the user and inserts at most one kontr_fakt_limit row per call. Outside preview it stamps who
 * printed the invoice and when. It needs KONTRPERSO_id, REJESTRY_id, FAKT_id and R set beforehand.
 */
namespace QualaTro.Report.M1.FaktRtfy
{
	using QualaTro.Algor;
	using System.Data.Odbc;
	using System.Linq;
	/// <summary>
	/// GFAKTURARTF.
	/// </summary>
	public partial class GFAKTURARTF:
		ReportBase
	{
		#region Additional frame code
		/// <summary>
		/// zapis wydruku faktury i sprawdzanie limitu dla faktury vat.
		/// </summary>
		public void A44()
		{
			// Five zeros match the query's five columns, so the indexes read below stay valid
			// whether or not the query runs.
			TRozr=Tabl(0,0,0,0,0);

			kw_fakt_limit=0;
			is_fakt_limit=false;
			// czy ustawiono limit dla bieżącego kontrahenta
			if(ZLEPR=="K")
			{
				// Columns are 0 id, 1 limit, 2 receivables, 3 liabilities and 4 receivables
				// counted for the overdue check. The UNION ALL branch adds ks_faz amounts only as
				// liabilities with a zero limit, so max keeps the party's own limit.
				s_rozr=@"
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
				SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
				SqlOpenQuery();
				TRozr=ReadSelect();
				// With no row every amount is zero, so kw_limit is 0 and the whole check is
				// skipped.
				if(!IsSelect)
					TRozr=Tabl(0,0,0,0,0);
				kw_limit=TRozr[1];
				// A limit of 1 or less counts as no limit.
				if(kw_limit>ToDecimal(1d))
				{
					// Example: receivables 1500 and liabilities 200 give 1300; with limit 1000 the
					// message reports an excess of 300.
					kw_nalzob=TRozr[2]-TRozr[3];
					// Half the limit is the allowance for overdue receivables. With limit 1000 and
					// overdue 600, 500 - 600 = -100 and the message reports 100.
					kw_przeter=TRozr[1]/2-TRozr[4];
					// This flag marks that a breach row was already written, so the overdue check
					// below does not log the same invoice twice.
					druk_limit=0;
					if(kw_nalzob>kw_limit)
					{
						ShowM("Przekroczony limit dla kontrahenta o " + ToString(kw_nalzob-kw_limit) + " zł.","Limit kontrahenta",0);
						druk_limit=1;
						// The new id is taken from the sequence first, so it can be bound as the
						// TID parameter of the insert.
						SqlSetCommand(@"select  nextval('kontr_fakt_limit_id_seq')",0);
						SqlOpenQuery(5);
						TID=ReadSelect(5);
						s_g=@"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
						SqlSetCommand(s_g);
						SqlAddParameter("TID",TID[0]);
						SqlAddParameter("data",Data());
						SqlAddParameter("user_login",user);
						SqlAddParameter("zlepr","K");
						SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
						SqlAddParameter("kontr_limit",kw_limit);
						SqlAddParameter("kontr_saldo",kw_nalzob);
						SqlAddParameter("id_mg_rejestry",REJESTRY_id);
						SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
						SqlAddParameterT<decimal>("fakt_kwota",R);
						SqlOpenDml();
					}
					if((kw_przeter<0)&(druk_limit==0))
					{
						ShowM("Przekroczony limit dla faktur przeterminowanych kontrahenta o " + ToString(-kw_przeter) + " zł.","Limit kontrahenta",0);
						SqlSetCommand(@"select  nextval('kontr_fakt_limit_id_seq')",0);
						SqlOpenQuery(5);
						TID=ReadSelect(5);
						s_g=@"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                               ";
						SqlSetCommand(s_g);
						SqlAddParameter("TID",TID[0]);
						SqlAddParameter("data",Data());
						SqlAddParameter("user_login",user);
						SqlAddParameter("zlepr","K");
						SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
						SqlAddParameter("kontr_limit",kw_limit);
						// For this breach the kontr_saldo column stores the negative kw_przeter
						// value, not the balance.
						SqlAddParameter("kontr_saldo",kw_przeter);
						SqlAddParameter("id_mg_rejestry",REJESTRY_id);
						SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
						SqlAddParameterT<decimal>("fakt_kwota",R);
						SqlOpenDml();
					}
				}
			}
			// zapisz osobę i czas wydruku faktury.
			if(podglad==false)
			{
				// This is skipped in preview. The person comes from iksys.v_users for the current
				// database user, and the time comes from the database's now().
				SqlSetCommand(@" UPDATE mg_sprzedaz SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :id_mg_sprzedaz");
				SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
				SqlOpenDml();
			}
		}
		#endregion
	}
}
