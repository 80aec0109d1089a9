/*
 * Prepares the queries and page setup for a report of object budget entries measured against
 * limits. A90 runs a lookup of sub-analytic codes and descriptions for analytic 'NRZA' and hands
 * it to DTVSqlLoad under "Dzial". A91 sets the report flags, title and two column-header rows.
 * A81, A82 and A83 each place one variant of the detail query text in s1 without running it. The
 * three variants differ only in where entries come from, and share the limit, earlier-stage and
 * sel_planzsz2 joins keyed on year, ledger and stage.
 */
namespace QualaTro.Report.B1.BudzetObiekt1 {
	using System.Drawing; //Kolory
	using System.Data.OleDb;
	using eda=QualaTro.Algor;
	using QualaTro.Algor;
	using Microsoft.CSharp.RuntimeBinder;
	
	public partial class BUDZETOBIEKT3: ReportBase {
		#line 2 "BUDZETOBIEKT3.cs"
		/// <summary>
		/// Declared dynamic, so every operation on these fields is bound at run time; a misspelled
		/// member or an unsuitable value surfaces as a RuntimeBinderException when the line runs,
		/// not at build.
		/// </summary>
		dynamic bdz_bm;
		dynamic bdz_pm;
		dynamic bfi_bm;
		dynamic bfi_pm;
		dynamic bob_bm;
		dynamic bob_pm;
		dynamic dzial_nazwa;
		dynamic ldz_bm;
		dynamic ldz_pm;
		dynamic lfi_bm;
		dynamic lfi_pm;
		dynamic ndz_bm;
		dynamic ndz_pm;
		dynamic nfi_bm;
		dynamic nfi_pm;
		dynamic nob_bm;
		dynamic nob_pm;
		dynamic plan_dz;
		dynamic plan_fi;
		dynamic pozyc;
		
		/// <summary>
		/// Binds roka and ksiegia to :_rok and :_ksiegi, opens the result with number 1, and passes
		/// that same number to DTVSqlLoad with the name "Dzial". Because sl_subanal is left-joined,
		/// an analytic with no sub-entries still yields one row with a null code and an empty
		/// description. With no matching analytic, the result is empty.
		/// </summary>
		public void A90() {
			#line 5 "BUDZETOBIEKT3.cs"
			s1=@"
                         SELECT ss.kods as v,coalesce(ss.opis,'') as k
                         from sl_anal sa
                         left join sl_subanal ss on sa.id=ss.id_sl_anal
                         where (sa.rok,sa.ksiegi,sa.analityka)=(:_rok,:_ksiegi,'NRZA')
                         order by ss.kods
                        ";
			SqlSetCommand(s1);
			SqlAddParameter("_rok",roka);
			SqlAddParameter("_ksiegi",ksiegia);
			SqlOpenQuery(1);
			#line 2 "C:\eden\B1\BUDZETOBIEKT3\BUDZETOBIEKT3.drp"
DTVSqlLoad(1,"Dzial");
#line default

		}

		/// <summary>
		/// Only assigns the query text to s1 and executes nothing; :_rok, :_ksiegi and :_etap must
		/// be bound before it runs. pb2 sums each object's entries from earlier stages (etap below
		/// :_etap), rounding the VAT-inclusive amount per entry before summing. lim sums wersja 2
		/// ks_plan_b entries per sub1 up to the stage, splitting earlier stages (limit_pm) from the
		/// current one (limit_bm). It attaches these where sub1 equals the object's sub3, so every
		/// row of every object sharing a sub3 repeats the same limits.
		/// </summary>
		public void A81() {
			#line 11 "BUDZETOBIEKT3.cs"
			// Starts from every wersja 1 object of the year and ledger, with all other sources
			// left-joined. An object with no entries in the stage therefore still gives one row
			// with null entry columns and netto 0.0. Only entries whose zrodlo matches the
			// unanchored regex M|P|K, meaning it contains any of those letters, are taken. rpad
			// pads to four characters and cuts longer values, so 'AB' becomes 'AB  '. Row brutto
			// adds VAT rounded to cents: netto 100.00 at st_vat_n 23 gives 100.00+23.00=123.00.
			s1=@"
            select rpad( coalesce(so.sub3,''),4,' ') as dzial,
                   rpad(so.pozycja::text,4,' ') as poz,
                   so.nazwa,
                   coalesce(x.n_kw_p0,0),
                   coalesce(pb2.netto_pop,0.0),
                   coalesce(pb2.brutto_pop,0.0),
                   coalesce(lim.limit_pm,0.0),
                   coalesce(lim.limit_bm,0.0),
                   pb.etap,
                   pb.rodzaj,
                   pb.nazwa,
                   pb.data::text||'    '||pb.zrodlo,
                   jm.jmiar,
                   pb.ilosc,
                   pb.cena,
                   coalesce(pb.wartosc,0.0) as netto,
                   vat.st_vat,
                   coalesce(pb.wartosc,0.0)+round(coalesce(pb.wartosc,0.0)*(coalesce(vat.st_vat_n,0))/100,2) as brutto
            from sl_obiekt so
            left join ks_plan_b pb on pb.id_sl_obiekt=so.id  and  pb.zrodlo~'M|P|K'  and  pb.etap=:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join ( select pb.id_sl_obiekt, sum(pb.wartosc) as netto_pop, sum(round(wartosc*(coalesce(vat.st_vat_n,0)+100)/100,2)) as brutto_pop
                        from ks_plan_b pb
                        join sl_obiekt so on so.id=pb.id_sl_obiekt and (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where pb.zrodlo~'M|P|K' and  pb.etap<:_etap
                        group by pb.id_sl_obiekt 
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join ( select so.sub1, sum(case when pb.etap<:_etap then pb.wartosc else 0.0 end) as limit_pm, sum(case when pb.etap=:_etap then pb.wartosc else 0.0 end) as limit_bm
                        from sl_obiekt so
                        join ks_plan_b pb on pb.id_sl_obiekt=so.id
                        where (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,2) and pb.etap<=:_etap
                        group by so.sub1                     
                      ) lim on lim.sub1=so.sub3
            left join  budzet.sel_planzsz2(:_rok::smallint, :_etap::smallint, :_ksiegi::smallint,'1'::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying, 
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric, 
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric ) 
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
            order by so.sub3,so.pozycja,pb.etap,pb.zrodlo,pb.data,pb.rodzaj
                        ";
		}

		public void A82() {
			#line 26 "BUDZETOBIEKT3.cs"
			// Same as A81's query, except that current and earlier-stage entries come from
			// ks_plan_w. The limit subquery still reads ks_plan_b, so all three variants compute
			// limits the same way.
			s1=@"
            select rpad( coalesce(so.sub3,''),4,' ') as dzial,
                   rpad(so.pozycja::text,4,' ') as poz,
                   so.nazwa,
                   coalesce(x.n_kw_p0,0),
                   coalesce(pb2.netto_pop,0.0),
                   coalesce(pb2.brutto_pop,0.0),
                   coalesce(lim.limit_pm,0.0),
                   coalesce(lim.limit_bm,0.0),
                   pb.etap,
                   pb.rodzaj,
                   pb.nazwa,
                   pb.data::text||'    '||pb.zrodlo,
                   jm.jmiar,
                   pb.ilosc,
                   pb.cena,
                   coalesce(pb.wartosc,0.0) as netto,
                   vat.st_vat,
                   coalesce(pb.wartosc,0.0)+round(coalesce(pb.wartosc,0.0)*(coalesce(vat.st_vat_n,0))/100,2) as brutto
            from sl_obiekt so
            left join ks_plan_w pb on pb.id_sl_obiekt=so.id  and  pb.zrodlo~'M|P|K'  and  pb.etap=:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join ( select pb.id_sl_obiekt, sum(pb.wartosc) as netto_pop, sum(round(wartosc*(coalesce(vat.st_vat_n,0)+100)/100,2)) as brutto_pop
                        from ks_plan_w pb
                        join sl_obiekt so on so.id=pb.id_sl_obiekt and (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where pb.zrodlo~'M|P|K' and  pb.etap<:_etap
                        group by pb.id_sl_obiekt 
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join ( select so.sub1, sum(case when pb.etap<:_etap then pb.wartosc else 0.0 end) as limit_pm, sum(case when pb.etap=:_etap then pb.wartosc else 0.0 end) as limit_bm
                        from sl_obiekt so
                        join ks_plan_b pb on pb.id_sl_obiekt=so.id
                        where (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,2) and pb.etap<=:_etap
                        group by so.sub1                     
                      ) lim on lim.sub1=so.sub3
            left join  budzet.sel_planzsz2(:_rok::smallint,:_etap::smallint,:_ksiegi::smallint,'1'::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying, 
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric, 
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric ) 
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
            order by so.sub3,so.pozycja,pb.etap,pb.zrodlo,pb.data,pb.rodzaj
                 ";
		}

		/// <summary>
		/// Like A81 and A82, it takes n_kw_p0 from the records returned by budzet.sel_planzsz2 for
		/// the year, stage, ledger and '1', with a missing row shown as 0. The column list after x
		/// declares the shape of those records and has to agree with what the function returns.
		/// </summary>
		public void A83() {
			#line 41 "BUDZETOBIEKT3.cs"
			// Entries come from ks_meldunki_spec through ks_meldunki, using cena0 and wart0 in
			// place of cena and wartosc. Each ks_meldunki row of an object yields its own rows,
			// including one with null entry columns when it has no matching spec entries. In pb2,
			// the source and stage filters sit on the inner join, and grouping is by
			// mel.id_sl_obiekt, which is then matched to so.id.
			s1=@"
            select rpad(coalesce(so.sub3,''),4,' ') as dzial,
                   rpad(so.pozycja::text,4,' ') as poz,
                   so.nazwa,
                   coalesce(x.n_kw_p0,0),
                   coalesce(pb2.netto_pop,0.0),
                   coalesce(pb2.brutto_pop,0.0),
                   coalesce(lim.limit_pm,0.0),
                   coalesce(lim.limit_bm,0.0),
                   pb.etap,
                   pb.rodzaj,
                   pb.nazwa,
                   pb.data::text||'    '||pb.zrodlo,
                   jm.jmiar,
                   pb.ilosc,
                   pb.cena0,
                   coalesce(pb.wart0,0.0) as netto,
                   vat.st_vat,
                   coalesce(pb.wart0,0.0)+round(coalesce(pb.wart0,0.0)*(coalesce(vat.st_vat_n,0))/100,2) as brutto
            from sl_obiekt so
            left join ks_meldunki mel on mel.id_sl_obiekt=so.id
            left join ks_meldunki_spec pb on pb.id_ks_meldunki=mel.id  and  pb.zrodlo~'M|P|K'  and  pb.etap=:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join ( select mel.id_sl_obiekt, sum(pb.wart0) as netto_pop, sum(round(wart0*(coalesce(vat.st_vat_n,0)+100)/100,2)) as brutto_pop
                        from sl_obiekt so
                        join ks_meldunki mel on mel.id_sl_obiekt=so.id
                        join ks_meldunki_spec pb on pb.id_ks_meldunki=mel.id and pb.zrodlo~'M|P|K' and  pb.etap<:_etap
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
                        group by mel.id_sl_obiekt 
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join ( select so.sub1, sum(case when pb.etap<:_etap then pb.wartosc else 0.0 end) as limit_pm, sum(case when pb.etap=:_etap then pb.wartosc else 0.0 end) as limit_bm
                        from sl_obiekt so
                        join ks_plan_b pb on pb.id_sl_obiekt=so.id
                        where (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,2) and pb.etap<=:_etap
                        group by so.sub1                     
                      ) lim on lim.sub1=so.sub3
            left join  budzet.sel_planzsz2(:_rok::smallint,:_etap::smallint,:_ksiegi::smallint,'1'::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying, 
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric, 
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric ) 
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja)=(:_rok,:_ksiegi,1)
            order by so.sub3,so.pozycja,pb.etap,pb.zrodlo,pb.data,pb.rodzaj
                 ";
		}

		/// <summary>
		/// Sets the page, move and selection flags and a title ending in _pmw. The first subtitle
		/// comes from MiesiacRok(mcKala, rokKala), the second is cleared, and NAGLOWEK0 is run
		/// before the header rows are defined.
		/// </summary>
		public void A91() {
			#line 2 "BUDZETOBIEKT3.drp"
raport_strona=true; raport_move=true; raport_nazwa="Rozliczenie robót - Limity  "+_pmw; raport_selekcja=true;
            raport_nazwa_rm1=MiesiacRok(mcKala,rokKala); raport_nazwa_rm2="";RunAlgor("NAGLOWEK0");
            // Each DruP array holds a tag followed by seven captions. The p21 and p22 rows line up
            // position by position, so Dział sits over Mc, Obiekt over Rodzaj and Kwota planu over
            // "Data      MPK".
            DruP(new string[]{"p21","Dział","Obiekt","Nazwa","Kwota planu","Netto ","Brutto","Limit"});

DruP(new string[]{"p22","Mc","Rodzaj","","Data      MPK","MPK","MPK",""});
#line default
		}
	}
}
