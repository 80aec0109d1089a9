/*
 * Checks a contractor's limit when ZLEPR is "K". One query sums the contractor's settlement
 * entries and open ks_faz documents. The balance and the overdue receivables are compared with the
 * limit, and a breach warns the user and writes a row to kontr_fakt_limit. A44 reads fields set
 * elsewhere (KONTRPERSO_id, REJESTRY_id, FAKT_id, R, user), and each SqlSetCommand is followed by
 * its parameters and execution before the next command is set.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaStrF
{
	public partial class GFAKTURA2F : ReportBase
	{
		public void A44()
		{
			// Zero defaults for the five query columns, which stay in place when ZLEPR is not "K".
			TRozr = Tabl(0,0,0,0,0);
			
			kw_fakt_limit = 0;
			is_fakt_limit = false;
			
			if(ZLEPR=="K")
			{
				// Columns are id, limit, receivables, liabilities and overdue receivables. Opera 1
				// and 3 count toward kw_nalterm only once term_p (or d_dowodu if it is null) has
				// passed, while 2 and 4 always count. Unblocked, non-annulled ks_faz amounts join
				// as liabilities, and grouping by id merges both branches.
				s_rozr = @"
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
				
				TRozr = ReadSelect();
				
				// A limit of 1 or less skips every check, including the 0 that coalesce gives when
				// no limit is set.
				kw_limit = TRozr[1];
				
				if(kw_limit>ToDecimal(1.0))
				{
					// Example: receivables 1500 and liabilities 200 give a balance of 1300, which
					// against a limit of 1000 is reported as exceeded by 300.
					kw_nalzob = TRozr[2] - TRozr[3];
					
					// Overdue receivables may reach half the limit. With a limit of 1000 and 600
					// overdue, this gives 500 - 600 = -100, a breach of 100.
					kw_przeter = TRozr[1] / 2 - TRozr[4];
					
					// Set to 1 by the balance breach so the overdue check below does not warn or
					// log a second time.
					druk_limit = 0;
					if(kw_nalzob > kw_limit) 
					{
						ShowM("Przekroczony limit dla kontrahenta o " + ToString(kw_nalzob - kw_limit) + " zł.","Limit kontrahenta",0);
						druk_limit = 1;
						
						// The sequence value is fetched first so the insert can supply the id
						// explicitly.
						SqlSetCommand("select  nextval('kontr_fakt_limit_id_seq')");
						SqlOpenQuery(5);
						TID = ReadSelect(5);
						
						s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
                          	
						SqlSetCommand(s_g);
                          	
                        SqlAddParameter("TID",TID[0]);
                        SqlAddParameter("data", Data());
                        SqlAddParameter("user_login",user);
                        SqlAddParameter("zlepr","K");
                        SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
                        SqlAddParameter("kontr_limit",kw_limit);
                        // The logged saldo is the balance that exceeded the limit.
                        SqlAddParameter("kontr_saldo",kw_nalzob);
                        SqlAddParameter("id_mg_rejestry",REJESTRY_id);
                        SqlAddParameter("id_mg_sprzedaz",FAKT_id);
                        // R is passed as a decimal into fakt_kwota.
                        SqlAddParameterT<decimal>("fakt_kwota",R);
                        
                        SqlOpenDml();
					}
					
					// Runs only when the balance check did not fire.
					if(kw_przeter < 0 && druk_limit == 0) 
					{
						ShowM("Przekroczony limit dla faktur przeterminowanych kontrahenta o " + ToString(-kw_przeter) + " zł.","Limit kontrahenta",0);
						
						SqlSetCommand("select  nextval('kontr_fakt_limit_id_seq')");
						SqlOpenQuery(5);
						TID = ReadSelect(5);
						
						s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
                          	
						SqlSetCommand(s_g);
						
                          	
                        SqlAddParameter("TID",TID[0]);
                        SqlAddParameter("data", Data());
                        SqlAddParameter("user_login",user);
                        SqlAddParameter("zlepr","K");
                        SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
                        SqlAddParameter("kontr_limit",kw_limit);
                        // Unlike the first log row, saldo here is the negative kw_przeter, not the
                        // balance.
                        SqlAddParameter("kontr_saldo",kw_przeter);
                        SqlAddParameter("id_mg_rejestry",REJESTRY_id);
                        SqlAddParameter("id_mg_sprzedaz",FAKT_id);
                        SqlAddParameterT<decimal>("fakt_kwota",R);
                        
                        SqlOpenDml();
					}
				}
			}
		}
	}
}
