/*
 * Builds a daily-report listing of staff hours per object. A00 resets counters and spans, titles
 * the columns, runs steps 90 and 91, then sorts the rows and prints a contract-type legend. A90
 * reads the company header into TFirma and opens the main query over report positions joined to
 * their report, person and object, with rates and decimal hours worked out in SQL. A91 sets the
 * report title flags and prints the two caption rows.
 */
using System;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetMeldunki1
{
	public partial class MELDZIEN : ReportBase
	{
	    /// <summary>
	    /// A00 sets this to a fixed marker string before any rows are read.
	    /// </summary>
	    private dynamic ob_old;
	    private dynamic sp_nad;
	    private dynamic sp_prac;

		public void A90()
		{
		// ReadSelect stores the company row in TFirma before the command is replaced by the main
		// query.
		SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
		SqlOpenQuery();
		TFirma = ReadSelect();
		// Each rate column prefers the position's own rate. If that rate is zero or null, it takes
		// the newest rate in ks_meldunekd_stawki dated on or before the report date, chosen by the
		// second dash part of klucz. For example, a key whose second part is Z, with 08:00 hours
		// and no own rate, gets the latest zlecenie_nom_stawka. Zero hours or an unlisted contract
		// letter gives a null rate. The sort key pads version 1 and position 37 to 0100037, and
		// 07:30 becomes 7.50 decimal hours.
		s1=@"
                                        SELECT to_char(m.data,'yyyy-MM-dd'),
            					mp.lporz,
            					o.pozycja||'-'||o.nazwa as obiekt,
            					mp.dzial,
            					mp.sub2,
            					mp.sub3,
            					pr.nazwisko||' '||pr.imie as prac,
            					split_part(klucz,'-',2) as rodz_umowy,
            					mp.stanowisko,
            					mp.kierownik,
            					to_char(mp.praca_nom,'HH24:MI'::text)	as praca_nom,
            					case when coalesce(mp.praca_nom,'00:00:00')<>'00:00:00' then
            						case when coalesce(mp.praca_nom_stawka,0.0)<>0.0 then
            							mp.praca_nom_stawka
            						else
            							case when split_part(klucz,'-',2)='P' then (select praca_nom_stawka from ks_meldunekd_stawki where data <= m.data order by data desc limit 1)
            								when split_part(klucz,'-',2)='Z' then (select zlecenie_nom_stawka from ks_meldunekd_stawki where data <= m.data order by data desc limit 1)
            								when split_part(klucz,'-',2)='D' then (select dzielo_nom_stawka from ks_meldunekd_stawki where data <= m.data order by data desc limit 1)
            							end
            						end
            					end as praca_nom_stawka,
            					to_char(mp.nadliczbowe,'HH24:MI'::text) as    nadliczbowe,
            					case when coalesce(mp.nadliczbowe,'00:00:00')<>'00:00:00' then
            						case when coalesce(mp.nadliczbowe_stawka,0.0)<>0.0 then
            							mp.nadliczbowe_stawka
            						else
            							case when split_part(klucz,'-',2)='P' then (select nadliczbowe_stawka from ks_meldunekd_stawki where data <= m.data order by data desc limit 1)
            							end
            						end
            					end as nadliczbowe_stawka,
            					mp.uwagi,
            					o.id,
            					m.wersja,
            					lpad(coalesce(m.wersja,'')::text,2,'0')||lpad(coalesce(o.pozycja,0)::text,5,'0') as sort,
            					round(((extract (epoch from mp.praca_nom)/3600)::numeric),2) as praca_nom_dz,
            					round(((extract (epoch from mp.nadliczbowe)/3600)::numeric),2) as nadliczbowe_dz,
            					coalesce(mp.praca_nom,'00:00:00') as praca_nom_s,
            					coalesce(mp.nadliczbowe,'00:00:00') as nadliczbowe_s
            			FROM ks_meldunekd_poz mp
            		left join ks_meldunekd m on m.id=mp.id_ks_meldunekd
            		left join ka_perso pr on pr.id=mp.id_ka_perso
            		left join sl_obiekt o on o.id=mp.id_sl_obiekt
            		WHERE true and 1=1
            		order by m.wersja,coalesce(o.pozycja,0),m.data,mp.lporz
                                ";
		// The 1=1 placeholder lets this restriction be added without changing the AND chain.
		if (druk_meld) s1=s1.Replace("1=1","mp.id_sl_obiekt is not null");
		// Replace is case-sensitive, so only the uppercase outer WHERE is matched, not the
		// lowercase where clauses in the rate subqueries.
		if (WarSelekt != "") s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");
		SqlSetCommand(s1);
		SqlOpenQuery();
		}
		public void A91()
		{
		raport_strona=true;
		raport_move=true;
		raport_nazwa="Meldunki dzienne";
		raport_selekcja=true;
		raport_nazwa_rm1="";
		raport_nazwa_rm2="";
		RunAlgor("NAGLOWEK1");
		selekcja=false;
		// The p21 and p22 rows form the upper and lower halves of each column caption, for example
		// Stawka over g. norm.
		DruP(new string[] {"p21","Wersja - Data meldunku ","Lp.","Dział  ","Zlec.","Pod- ","Pracownik","Rodz.","Stanowisko","Kierownik","Godz.","Stawka ","Godz","Stawka","Data","Godz.    ","Godz.   "});// linia=21
		DruP(new string[] {"p22","Nr - nazwa obiektu    ","   ","kadrowy","     ","zlec.","         ","umowy","          ","         ","norm ","g. norm","nad.","g. nad","     ","norm. dz.","nad. dz."});// linia=22
		}

		public void A00()
		{
		lp_1=0;
		sp_praca = Span();
		Span();
		sp_nad = Span();
		sp_prac = Span();
		// This runs before steps 90 and 91, so the value is set before any row is handled.
		ob_old="<><><";
		selekcja=true;
		RunAlgor(raportShort, 90);
		Header(raportShort, 91);
		ColumnHide("p00,P00","Obiekt", true);
		ColumnHide("p01,P01","Lp.", true);
		ColumnHide("p02,P02","Dział kadrowy", true);
		ColumnHide("p03,P03","Zlecenie", true);
		ColumnHide("p04,P04","Podzlecenie", true);
		ColumnHide("p05,P05","Pracomnik", true);
		ColumnHide("p06,P06","Rodzaj umowy", true);
		ColumnHide("p07,P07","Stanowisko", true);
		ColumnHide("p08,P08","Kierownik", true);
		ColumnHide("p09,P09","Godziny normalne", true);
		ColumnHide("p10,P10","Stawka za godziny normalne", true);
		ColumnHide("p11,P11","Nadgodziny", true);
		ColumnHide("p12,P12","Stawka za nadgodziny", true);
		ColumnHide("p13,P13","Data", false);
		ColumnHide("p14,P14","Godz. normalne dziesiętnie", false);
		ColumnHide("p15,P15","Nadgodziny dziesiętnie", false);
		TOrder=Tabl(0);
		TKumul=Tabl(0);
		SqlSorti("t1",TOrder,TKumul);
		LineMove(2,2);
		// The legend spells out the rodz_umowy letters. F has no branch in A90's rate lookup, so
		// such rows fall back to a null rate.
		DruP(new string[] {"u02","","Legenda:",""});// linia=02
		DruP(new string[] {"u02","","Rodzaj umowy: P - Umowa o prace,Z- Umowa zlecenie, D - Umowa o dzieło,F - pracownik zewnętrzny",""});// linia=02
		}
	}
}
