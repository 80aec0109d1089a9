/*
 * Checks a customer's credit limit when a sales document is printed, then stamps the document with
 * who printed it and when. For documents with ZLEPR "K", one grouped query sums the party's
 * receivables, payables and overdue receivables from ks_rozrachunki, plus amounts from ks_faz
 * counted as payables, and returns a row of id, limit, receivables, payables and overdue. If the
 * limit is above 1, exceeding the limit or the overdue threshold shows a message and writes one
 * audit row to kontr_fakt_limit. The print stamp is written for every document, whatever ZLEPR is.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
  public partial class GFAKTURA9 : ReportBase
  {
    // uruchmiony z mg_sprzedaz
    public void A44()
    {
      // tablica mig_rozrachunki bazuje na ks_rozrachunkach (ks_rozr_v) - set (kontrperso_id)
      TRozr = Tabl(0,0,0,0,0);
      kw_fakt_limit = 0;
      is_fakt_limit = false;
      if (ZLEPR=="K")
      {
        // id, k_limit, kw_nal, kw_zob, kw_nalterm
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
        SqlAddParameter("id_kontr_perso", KONTRPERSO_id);
        SqlOpenQuery(0);
        TRozr=ReadSelect(0);
        // When the query returns no row, TRozr falls back to a row of zeros, so kw_limit becomes 0
        // and the limit checks below are skipped.
        if (!IsSelect)
          TRozr=Tabl(0,0,0,0,0);
        kw_limit=TRozr[1];
        // Only limits greater than 1 are enforced; a limit of 0 or 1 means the customer is not
        // checked at all.
        if (kw_limit > ToDecimal(1d))
        {
          // The balance is receivables minus payables, so ks_faz amounts lower it. Example:
          // receivables 5000 and payables 1200 give 3800; with a limit of 3000 the message reports
          // 800.
          kw_nalzob = TRozr[2] - TRozr[3];
          // The overdue threshold is half the limit minus the overdue receivables, and it goes
          // negative once overdue passes half the limit. Example: limit 3000 and overdue 1700 give
          // 1500 - 1700 = -200, which is reported as 200.
          kw_przeter=TRozr[1]/2-TRozr[4];
          // druk_limit records that the overall breach was already logged, so the overdue check
          // below is suppressed and each call writes at most one audit row.
          druk_limit=0;
          if (kw_nalzob>kw_limit)
          {
            ShowM("Przekroczony limit dla kontrahenta o "+ToString(kw_nalzob-kw_limit)+" zł.","Limit kontrahenta",0);
            druk_limit = 1;
            // The row id is taken from the sequence first and then passed into the insert as
            // TID[0].
            SqlSetCommand(@"select  nextval('kontr_fakt_limit_id_seq')");
            SqlOpenQuery(5);
            TID=ReadSelect(5);
            s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
            SqlSetCommand(s_g);
            SqlAddParameter("TID",TID[0]);
            SqlAddParameter<DateTime>("data",Data());
            SqlAddParameter("user_login",user);
            SqlAddParameter<string>("zlepr","K");
            SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
            SqlAddParameter("kontr_limit",kw_limit);
            // In this row kontr_saldo holds the balance that exceeded the limit.
            SqlAddParameter("kontr_saldo",kw_nalzob);
            SqlAddParameter("id_mg_rejestry",REJESTRY_id);
            SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
            SqlAddParameterT<decimal>("fakt_kwota",R);
            SqlOpenDml();
          }
          if (kw_przeter<0 && druk_limit==0)
          {
            ShowM("Przekroczony limit dla faktur przeterminowanych kontrahenta o "+ToString(-kw_przeter)+" zł.","Limit kontrahenta",0);
            SqlSetCommand(@"select  nextval('kontr_fakt_limit_id_seq')");
            SqlOpenQuery(5);
            TID=ReadSelect(5);
            s_g = @"
                              insert into kontr_fakt_limit ( id, data, user_login, zlepr, id_kontr_perso, kontr_limit, kontr_saldo, id_mg_rejestry, id_mg_sprzedaz, fakt_kwota )
                                     values( :TID::bigint,:data::date,:user_login,:zlepr,:id_kontr_perso,:kontr_limit,:kontr_saldo,:id_mg_rejestry,:id_mg_sprzedaz,:fakt_kwota );
                            ";
            SqlSetCommand(s_g);
            SqlAddParameter("TID",TID[0]);
            SqlAddParameter<DateTime>("data",Data());
            SqlAddParameter("user_login",user);
            SqlAddParameter<string>("zlepr","K");
            SqlAddParameter("id_kontr_perso",KONTRPERSO_id);
            SqlAddParameter("kontr_limit",kw_limit);
            // Unlike the first insert, kontr_saldo here holds the negative overdue threshold
            // value, not the balance.
            SqlAddParameter("kontr_saldo",kw_przeter);
            SqlAddParameter("id_mg_rejestry",REJESTRY_id);
            SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
            SqlAddParameterT<decimal>("fakt_kwota",R);
            SqlOpenDml();
          }
        }
      }

      // The printing person is looked up in iksys.v_users by the current database user, and the
      // time comes from the database server's now().
      SqlSetCommand(@" UPDATE mg_sprzedaz SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :id_mg_sprzedaz");
      SqlAddParameterT<long>("id_mg_sprzedaz",FAKT_id);
      SqlOpenDml();
    }
  }
}
