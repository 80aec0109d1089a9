/*
 * Lists, per calendar month and source document, the three-character account endings where class-4
 * postings do not match the linked class-5 postings. A92 puts a PostgreSQL query into the shared
 * s1, passes it to SqlSetCommand, binds roka, mca, mcb and opcja, then calls SqlOpenQuery.
 */
namespace QualaTro.Report.F1.KsAnalizaPk {
using QualaTro.Algor;
	public partial class ANALIZAPKKAL : ReportBase {		
		public void A92() {
			// The inner level groups period postings by document ids, calendar month and the
			// account's last three characters, skipping accounts starting 490. wn4 sums class-4
			// amounts, adding opera 1 and subtracting opera 3. wn5 does the same for class-5
			// postings with that ending tied to any of the same document ids, with no period
			// limit. Example: entries ending 201 of 100 (opera 1) and 20 (opera 3) give wn4 80,
			// and the row is kept only if wn5 is not 80.
			s1 = @"
            select x.rok_kal,x.mc_kal,coalesce(slk.kods,slb.kods),nr_rap,sd.sd,ndowo,k4,wn4,wn5
            from (
                   select gg4.id_sl_kasa,
                          gg5.id_sl_bank,
                          coalesce(gg4.nr_rap,gg5.nr_rap) as nr_rap,
                          coalesce(g1.id_sl_sd,g2.id_sl_sd,g3.id_sl_sd,g4.id_sl_sd,g5.id_sl_sd) as id_sl_sd,
                          coalesce(g1.ndowo,g2.ndowo,g3.ndowo,g4.ndowo,g5.ndowo) as ndowo,
                          d.rok_kal,d.mc_kal,k4,wn4,wn5
                  from (
                         select id_ks_velsavik,id_ks_faz,id_ks_kasa_poz,id_ks_bank_poz,id_mg_sprzedaz,d.rok_kal,d.mc_kal, k4,wn4,
                                coalesce(( select sum(case when opera=1 then coalesce(dd.kwota,0.0) when opera=3  then coalesce(-dd.kwota,0.0) else 0 end) as wn5
                                           from ks_dekret dd
                                           where (dd.id_ks_velsavik=d.id_ks_velsavik or dd.id_ks_faz=d.id_ks_faz or dd.id_mg_sprzedaz=d.id_mg_sprzedaz or dd.id_ks_kasa_poz=d.id_ks_kasa_poz or dd.id_ks_bank_poz=d.id_ks_bank_poz )
                                                  and dd.konto~'^5' and substring(dd.konto from '...$')=k4
                                         ),0.0) as wn5
                         from ( select id_ks_velsavik,id_ks_faz,id_ks_kasa_poz,id_ks_bank_poz,id_mg_sprzedaz,
                                       rok_kal,mc_kal,substring(d.konto from '...$') as k4,
                                       coalesce(sum(case when d.konto~'^4' and (opera=1 ) then d.kwota when d.konto~'^4' and (opera=3 ) then -d.kwota else 0 end),0) as wn4
                                from ks_dekret d
                                where (d.rok,d.mc) between (:rok,:mca) and (:rok,:mcb) and d.konto~'^4|^5' and d.konto!~'^490'
            				 and ( :opcja=0 or
                                     ( select  max(case when coalesce(opcja_n,0)=0 or opcja_n=:opcja then 0 else 1 end) as opcja_n
            		                    from modulf1.konto_anal_sel(d.konto::text, d.rok::smallint, d.ksiegi::smallint)
            	                          x( poz_anal integer, my_id bigint, s_nazwa text, analityka text, a_opis text, anal_start integer, ilosc integer, konto_subs text,
            	                             kods character varying, opis character varying, konto_4 text, bloka boolean, tabela text, p_konto text, p_opis text ,p_where text)
            	                     left join sl_subanal sb on sb.id_sl_anal=x.my_id and x.konto_subs=sb.kods
            	                   )=0
            	                )
                                group by id_ks_velsavik,id_ks_faz,id_mg_sprzedaz,id_ks_kasa_poz,id_ks_bank_poz, rok_kal,mc_kal,substring(d.konto from '...$')
                              ) d
                      ) d
                 left join ks_velsavik      g1 on g1.id=d.id_ks_velsavik
                 left join ks_faz      g2 on g2.id=d.id_ks_faz
                 left join mg_sprzedaz g3 on g3.id=d.id_mg_sprzedaz
                 left join ks_kasa_poz g4 on g4.id=d.id_ks_kasa_poz
                 left join ks_bank_poz g5 on g5.id=d.id_ks_bank_poz
                 left join ks_kasa gg4 on gg4.id=g4.id_ks_kasa
                 left join ks_bank gg5 on gg5.id=g5.id_ks_bank
                 where wn4<>wn5
                ) x
            left join sl_sd sd on sd.id=id_sl_sd
            left join sl_kasa slk on slk.id=id_sl_kasa
            left join sl_bank slb on slb.id=id_sl_bank
            order by rok_kal,mc_kal,sd,ndowo
                    ";

			SqlSetCommand(s1);
			// roka is both bounds' year, so the tuple range covers months mca through mcb of one
			// year; mca above mcb selects nothing.
			SqlAddParameter("rok", roka);
			SqlAddParameter("mca", mca);
			SqlAddParameter("mcb", mcb);
			// With opcja 0 every posting passes; otherwise konto_anal_sel must return at least one
			// row and each must have opcja_n null, 0 or equal to opcja.
			SqlAddParameter("opcja", opcja);

			SqlOpenQuery(0);
		}
	}
}
