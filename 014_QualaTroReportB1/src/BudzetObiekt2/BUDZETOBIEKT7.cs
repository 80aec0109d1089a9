/*
 * Produces a yearly repair plan report with material and financial columns. A00 zeroes the running
 * totals and the page flag, then calls RunAlgor and Header with raportShort and the numbers 90 and
 * 91, and finally calls SqlSorti on "t1". A90 builds the SQL that fetches one row per sl_obiekt
 * record for the year, joined with planned cost components and plan and execution sums. A91 fills
 * the report title fields. A93 and A92 each print a four-row column header.
 */
using System;
using System.Drawing.Printing;

namespace QualaTro.Report.B1.BudzetObiekt2
{
	public partial class BUDZETOBIEKT7 : QualaTro.Algor.ReportBase
	{
		dynamic id_sl_ob = 0;
		dynamic poz_plan;
		dynamic poz_plan_old;
		/// <summary>
		/// Running totals, reset to zero in A00 together with id_sl_ob.
		/// </summary>
		dynamic sum_plan = 0.00m;
		dynamic sum_wyk = 0.00m;

		public void A90()
		{
			// Only version 1 objects of the year are selected. The m_n subquery takes the earliest
			// and latest kwartal and term dates per lporz. p_b splits ks_plan_b values by zrodlo
			// and rodzaj into five cost columns. p_g and p_w sum planned amounts and turnover per
			// object. Coalesce turns missing joins into 0. The sort column pads sub3 to 2 and
			// lporz to 3 characters, so sub3 '4' with lporz 7 gives "04007".
			s1 = " select\r\n            		lpad(ob.lporz::text,3,'0') as lporz,\r\n            		coalesce(ob.nazwa,'')||' '||coalesce(ob.lokalizacja,'')||' '||coalesce(st.nrinw,''),\r\n            		ob.zakres_robot,\r\n            		coalesce(ob.sub1,'')||'.'||coalesce(ob.sub2,'')||'.'||coalesce(ob.sub3,'') as zlec,\r\n            		coalesce(ob.kwartal::text,ob.term_real_od||' - '||ob.term_real_do),\r\n            		ob.term_real_od,\r\n            		ob.term_real_do,\r\n            		m_n.nim_kw,\r\n            		m_n.max_kw,\r\n            		m_n.term_real_od_min,\r\n            		m_n.term_real_do_max,\r\n            		coalesce(p_b.robocizna,0) as robocizna,\r\n            		coalesce(p_b.m_wlasne,0) as m_wlasne,\r\n            		coalesce(p_b.r_budowlane,0) as r_budowlane,\r\n            		coalesce(p_b.m_obce,0) as m_obce,\r\n            		coalesce(p_b.uslugi,0) as uslugi,\r\n            		coalesce(p_g.kw_plan0,0) as kw_plan0,\r\n            		coalesce(p_w.kw_wyk0,0) as kw_wyk0,\r\n            		ob.anul,\r\n            		ob.id,\r\n            		ob.sub3 as sub3,\r\n            		lpad(ob.sub3,2,'0')||lpad(ob.lporz::text,3,'0') as sort\r\n            	from sl_obiekt ob\r\n            	left join st_stewi st on st.id=ob.id_st_stewi\r\n            	left join (select lporz,\r\n            		  min(ob1.kwartal) as nim_kw,\r\n            		  max(ob1.kwartal) as max_kw,\r\n            		  min(ob1.term_real_od) as term_real_od_min,\r\n            		  max(ob1.term_real_do) as term_real_do_max\r\n            		  from sl_obiekt ob1 where ob1.rok=:_rok and ob1.wersja=1 group by lporz) m_n on m_n.lporz=ob.lporz\r\n            	left join ( SELECT sum(case when zrodlo='R' then wartosc else 0.0 end) as robocizna,\r\n            		   sum(case when zrodlo='M' and rodzaj='RW' then wartosc else 0.0 end) as m_wlasne,\r\n            		   sum(case when zrodlo='P' and rodzaj='PB' then wartosc else 0.0 end) as r_budowlane,\r\n            		   sum(case when zrodlo='M' and rodzaj='WZ' then wartosc else 0.0 end) as m_obce,\r\n            		   sum(case when zrodlo='P' and rodzaj='PU' then wartosc else 0.0 end) as uslugi,\r\n            		  id_sl_obiekt FROM ks_plan_b group by id_sl_obiekt order by id_sl_obiekt ) p_b on p_b.id_sl_obiekt=ob.id\r\n            	left join ( SELECT SUM(kw_plan0) as kw_plan0,id_sl_obiekt FROM ks_plandow_poz group by id_sl_obiekt order by id_sl_obiekt ) p_g on p_g.id_sl_obiekt=ob.id\r\n            	left join ( SELECT SUM(kwota) as kw_wyk0,id_sl_obiekt FROM ks_planobroty group by id_sl_obiekt order by id_sl_obiekt ) p_w on p_w.id_sl_obiekt=ob.id\r\n            	WHERE ob.rok=:_rok and true and ob.wersja=1\r\n            	order by sub3,lporz,pozycja\r\n                    ";
			// Replace is case-sensitive, so only the outer upper-case WHERE matches and the
			// subquery's lower-case where is left alone. A condition c gives "WHERE c AND
			// ob.rok=...".
			if (WarSelekt != "") {
				s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
				
			};

			SqlSetCommand(s1);
			// One parameter serves both :_rok uses, in the outer filter and in the m_n subquery.
			SqlAddParameter("_rok", rok);
			SqlOpenQuery(0);
		}

		public void A91()
		{
			// These title and layout fields are assigned before RunAlgor("NAGLOWEK1") is called.
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Plan remontów rzeczowo finasowy";
			raport_selekcja = false;
			// The second title line shows the year from rokKal, while the query is filtered by
			// rok.
			raport_nazwa_rm1 = "Rok " + rokKal;
			raport_nazwa_rm2 =  "";
			RunAlgor("NAGLOWEK1");
		}

		public void A93()
		{

			if (new_str) {
				if (ns) {
					NowaStrona();
					ns = false;
				}
				PartAdd(true);
			} else
				LineMove(1, "w01");

			// Each DruP call fills one header row, named p21 to p24, with one text per column. The
			// column positions must line up across the four rows.
			DruP("p21", "      ", "Nazwa i lokalizacja    ", "                ", "538.        ", "Termin    ", "         ", "         ", "        ", "System realizacji robót", "                        ", "         ", "Planowana", "         ");
			DruP("p22", " Poz.", "     obiektu            ", "Planowany zakres", "Nr zlecenia", "realizacji", "         ", "wlasny   ", "        ", "                       ", "obcy                    ", "         ", "wartość  ", "Wykonanie");
			DruP("p23", "planu", "Nazwa i nr śr. trwałego", "rzeczowy robót  ", "            ", "(kwartał  ", "         ", "         ", "        ", "                       ", "w oddzielnym ostepowaniu", "         ", "remontu  ", "         ");
			DruP("p24", "", "", "", "            ", " lub data)", "robocizna", "         ", "materiał", "roboty bud.           ", "dostawy                 ", "uslugi   ", "ogółem zł", "         ");
			ns = true;
		}

		public void A92()
		{
			// The quarterly header always moves one w01 line and never starts a page itself.
			LineMove(1, "w01");
			DruP("w21", "Nr       ", "     ", "  ", "      ", "           ", "  ", "      ", "  ", "      ", "          ", "  ", "     ", "                   ", "  ", "      ", "         ", " ", "       ", "  ", "      ", "          ", "  ", "      ");
			DruP("w22", "dokumentu", "FIRMA", "  ", "      ", "           ", "  ", "      ", "  ", "      ", "          ", "  ", "     ", "WYKONANIE KWARTALNE", "  ", "      ", "         ", " ", "       ", "  ", "      ", "          ", "  ", "      ");
			DruP("w23", "RW,WZ,ZWW", "     ", "  ", "      ", "kwartał III", "  ", "      ", "  ", "      ", "kwartał IV", "  ", "     ", "                   ", "  ", "      ", "kwartał I", " ", "       ", "  ", "      ", "kwartał II", "  ", "      ");
			DruP("w24", "ZWZ,F,BZ ", "", "BZ", "RW,ZWW", "            ", "F", "WZ,ZWZ", "BZ", "RW,ZWW", "          ", "F", "WZ,ZWZ", "                   ", "BZ", "RW,ZWW", "          ", "F", "WZ,ZWZ", "BZ", "RW,ZWW", "           ", "F", "WZ,ZWZ");

		}

		public void A00()
		{
			id_sl_ob = 0;
			sum_plan = 0.00m;
			sum_wyk = 0.00m;

			// ns starts false so that the first A93 call skips the page break.
			a1 = true;
			ns = false;

			RunAlgor(raportShort, 90);
			Header(raportShort, 91);

			// TOrder has 21 entries and TKumul is built from Tabl(5, 2). Both are passed with "t1"
			// to SqlSorti.
			TOrder = Tabl(21);
			TKumul = Tabl(5, 2);

			SqlSorti("t1", TOrder, TKumul);
		}
	}
}
