/*
 * Prints a per-position headcount of staff employed on a chosen day, split into women and men. A99
 * builds the selection screen, and A00 checks that a day was chosen and then runs the query and
 * heading steps. A90 builds and opens the query; A91 sets the report flags and prints the two
 * header rows. A01 handles each row and A02 closes each group. The fields t2 (group) and t3 (whole
 * report) carry running sums from A01 through A02 into A03, which prints the "Razem" total line.
 * Init fixes the column widths, alignment, colours and borders that these rows are printed with.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKontrola

{	public class ZESTSTAN : ReportBase
	{public void A90()
{
             // Result columns by index: 0 kod, 1 nazwa, 2 kod_gus, 3 K, 4 M, 5 ilosc (always 1), 6
             // employee text, 7 sort. K and M are 1 only when plec is exactly 'K' or 'M', so ilosc
             // - K - M is 1 when plec is anything else. DISTINCT ON with the DESC ordering keeps,
             // per contract, the latest row dated on or before :data. Contracts with no matching
             // um row get a NULL um_end, so the outer WHERE excludes them unless d_end is set.
             // rpad turns kod 'AB1' into 'AB10000000', and a missing position gives a NULL sort
             // key.
             s1 = @"
            	SELECT	st.kod,
            			st.nazwa,
            			st.kod_gus,
            			(case when p.plec='K' then 1 else 0 end) as K,
            			(case when p.plec='M' then 1 else 0 end) as M,
            			1 as ilosc,
            			lpad(nr_prac,6,' ')||' '||nazwisko||' '||imie,
            			rpad(st.kod,10,'0') as sort
            	FROM ka_umowy u
            	LEFT JOIN ka_perso p on p.id=u.id_ka_perso
            	LEFT JOIN
            			(select distinct on (id_ka_umowy) id_ka_umowy,coalesce(d_rozwiazania,d_do,'29991231'::date) as um_end
            			from ka_umowa
            			where d_od <= :data::date
            			order by id_ka_umowy,d_od DESC) um on um.id_ka_umowy=u.id
            	LEFT JOIN
            			(select distinct on (id_ka_umowy) id_ka_umowy,d_angazu,etatn,id_ka_stanowiska,grupa,sub4,sub5,sub8
            			from ka_angaze
            			where d_angazu<=:data::date
            			order by id_ka_umowy, d_angazu DESC) a on a.id_ka_umowy=u.id
            	LEFT JOIN
            			(select
            				distinct on (id_ka_umowy) id_ka_umowy
            			from ka_zawieszenia uw where d_od<=:data::date and d_do>=:data::date
            			order by id_ka_umowy,d_od DESC) z on z.id_ka_umowy=u.id
            	LEFT JOIN ka_stanowiska st ON st.id = a.id_ka_stanowiska
            	WHERE d_start <= :data::date and not coalesce(d_end,um_end) < :data::date
            	ORDER BY sort, nazwisko, imie
            		";
			// string.Replace is ordinal and case-sensitive, so only the upper-case outer WHERE
			// matches; the lower-case where clauses in the subqueries are left alone. When
			// zawieszony is true, rows whose contract has a suspension covering :data are removed.
			if (zawieszony)
			     s1 = s1.Replace("WHERE", "WHERE (case when z.id_ka_umowy is not null then 'Z'::text else 'P'::text end) <>'Z' AND ");

			// Runs after the suspension edit and also inserts right after WHERE, so the final
			// order is WarSelekt, then the suspension test, then the date conditions. An empty
			// WarSelekt leaves the text unchanged.
			if (WarSelekt!="")
			     s1 = s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");

			// The single "data" parameter feeds every :data placeholder in the query.
			SqlSetCommand(s1);
			SqlAddParameter("data",data);
             
			SqlOpenQuery();}
		public void A91()
{

             // Fixed settings for the report header; the two raport_nazwa_rm lines are blank.
             raport_strona = true;
             raport_move = true;
             raport_nazwa="Zestawienie zbiorcze po stanowiskach";
             raport_selekcja=true;
             raport_nazwa_rm1="";
             raport_nazwa_rm2="";
             // NAGLOWEK0 runs before the column captions, so its output comes above them.
             RunAlgor("NAGLOWEK0");

             // Rows p21 and p22 together form a two-line caption, for example "W tym" over
             // "Kobiet" and "Mężczyzn". The blank strings in p22 keep its cells aligned with the
             // captions in p21.
             DruP("p21","Lp.","Kod","Stanowisko","Kod","    W ","tym     ","Łącznie");
             DruP("p22","   ","   ","          ","Gus","Kobiet","Mężczyzn","       ");}
		public void A00()
{ 
            // Each ColumnHide call passes one of the seven captions, from Lp through Łącznie.
            ColumnHide("p00","Lp",true);
            ColumnHide("p01","Kod stanowiska",true); 
            ColumnHide("p02","Stanowisko",true); 
            ColumnHide("p03","Kod Gus",true); 
            ColumnHide("p04","W tym kobiet",true); 
            ColumnHide("p05","W tym mężczyzn",true); 
            ColumnHide("p06","Łącznie",true); 
			// Without a day the query's :data conditions have nothing to compare to. The method
			// stops here after the message, so nothing else below runs.
			if(IsEmpty(data))
			{
             ShowM("Nie wybrałeś dnia w selekcji","Zestawienie etatów po stanowiskach",0,2);
             return;
			}

	         // p is the Lp counter that A02 increments, so it must start at 0 before any group is
	         // printed.
	         p=0;
             selekcja=true;
             // Steps 90 and 91 share their numbers with the query-building and heading methods in
             // this class. selekcja is true only while they run.
             RunAlgor(raportShort,90);
             Header(raportShort,91);
             selekcja=false;
             // Both accumulators are cleared before rows arrive, so totals from an earlier run
             // cannot leak into this one.
             t2 = SqlZerujT(t2);
             t3 = SqlZerujT(t3);
             // 7 is the index of the sort column in the query, the padded position code.
             TOrder = Tabl(7);
             TKumul = Tabl(10,0);
             SqlSorti("t",TOrder,TKumul);
}
		/// <summary>
		/// Called once per query row. It prints a detail line only when analit is true, treating a
		/// null analit as false. Every row is added into the group sum.
		/// </summary>
		public void A01()
{ 
			if(Coalesce(analit,false))
			{
				 // The "!!!" flag marks K + M differing from ilosc. For example, plec 'K' gives 1
				 // + 0 - 1 = 0 and no flag, while a null plec gives 0 + 0 - 1 = -1 and "!!!".
				 a = (t[3]+t[4]-t[5]!=0m) ? "!!!" : "";
 				 DruY("p01","",t[0],t[6],"",t[3],t[4],t[5],a);
			}

 			 // t2 collects the per-row counts, which A02 prints and then clears.
 			 t2 = TablSum(t2,t);

		}
		/// <summary>
		/// Closes one group: it numbers it, prints it, adds it to the report total and resets it.
		/// </summary>
		public void A02()
{  p+=1;
		   // The same check as in A01, applied to the group sums. For example, 3 women + 2 men
		   // against 6 in total gives "!!!".
		   a = (t2[3]+t2[4]-t2[5]!=0m) ? "!!!" : "";
			 DruY("p02",p,t2[0],t2[1],t2[2],t2[3],t2[4],t2[5],a);
             // The group must be added to t3 before t2 is zeroed on the next line, or its counts
             // would be lost from the grand total.
             t3=TablSum(t3,t2);		
			 t2=SqlZerujT(t2);
		}
		/// <summary>
		/// The grand total line repeats the K + M against total check over t3.
		/// </summary>
		public void A03()
{  
 		     a = (t3[3]+t3[4]-t3[5]!=0m) ? "!!!" : "";
 		     DruP("p03","",
				  "","",
				  "Razem",t3[3],t3[4],t3[5],a);
		}
		/// <summary>
		/// The shared defaults come first because most WARS calls below pass these fields through
		/// unchanged.
		/// </summary>
		public void A99()
{ 
 										choiceList="";
									  dropDownStyle=0;
									  maskEdit="";
									  widocznosc=3;
									  varName="sli";	
									  fieldName="indek";
									  parName="kkk";
									  maxLength=14;	
									  numLength=10;
									  dotLength=0;
									  foreColor="0;0;0"; backColor1="230;232;222"; backColor2="237;235;224";
									  gradientStyle=0;
									  oper="";
									  equal="";
                                      lessThen="";
                                      greaterThen="";


				 // Choice list for the Grupa combo: code v, shown as "code:  description". The
				 // entries come from the dictionary rows under 'GRUPAPRAC', ordered by code.
				 gr=@"select poz.kods as v, poz.kods||':  '||poz.opis as k from ka_slownik sl
            			 JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPAPRAC' order by poz.kods";
				 // Choice list for the Zadanie combo, taken from a database function. Each entry
				 // is shown as "value-caption".
				 zad="select v,v||'-'||k as k from kadry.rzgw_angaz_zadanie() x( v text, k text)";
                 // Today's date is formatted yyyy-MM-dd, for example 2024-03-05, and preset into
                 // the date calendar.
                 dat=Now();
                 dd=Format(dat,"yyyy-MM-dd");

                 // This control supplies data, which A00 requires and A90 binds as :data.
                 WARS("MonthCalendar",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"data","","",widocznosc,"Zestawienie na dzień",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
                 // Starts unchecked ("0"), so by default only group lines are printed and no
                 // per-employee lines.
                 WARS("CheckBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"analit","","",1,"Czy drukować analitycznie?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
                 // Starts checked ("1"), which makes A90 add the suspension filter.
                 WARS("CheckBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"zawieszony","","",1,"Czy uwzględniać kartotekę zawieszonych ?",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
                 WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"nazwa","nazwa","nazwa",widocznosc,"Stanowisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
                 WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"kod","kod","kod",widocznosc,"Kod stanowiska",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
				 // Only for idfirm "ODG" or "WPK". Their fields a.grupa and a.sub8 refer to the
				 // engagement subquery aliased a in A90, which selects grupa and sub8.
				 if (idfirm =="ODG" || idfirm =="WPK" )
				 {
                    WARS("ComboBox",maxLength, numLength, dotLength, gr, dropDownStyle,"C","grupa","a.grupa","grupa",widocznosc, "Grupa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
                    WARS("ComboBox",maxLength, numLength, dotLength, zad, dropDownStyle,"C","sub8","a.sub8","sub8",widocznosc, "Zadanie",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
				 }
                 WARS("TextBox",maxLength, numLength, dotLength, choiceList,dropDownStyle,maskEdit,"kod_gus","kod_gus","kod_gus",widocznosc,"Kod Gus",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
                 // Each choice row carries a code v, a caption k and a description o; the equal
                 // value "P" preselects "Aktywni".
                 WARS("ComboBox",maxLength, numLength, dotLength,"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit,"prac","prac", "prac", widocznosc, "Drukować Aktywnych/Archiwalnych",foreColor,backColor1,backColor2,gradientStyle,oper,"P",lessThen,greaterThen);
}
		public override void Init()
{

			  // Each Rtf call adds one column to the named row style, in left-to-right order. The
			  // x rows have three columns of widths 37, 5 and 43.
			  Rtf("x00","37X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x00","5X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x00","43X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			  Rtf("x01","37X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x01","5X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x01","43X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			  Rtf("x02","37X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x02","5X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x02","43X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			  Rtf("x03","37X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x03","5X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x03","43X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


			  Rtf("x04","37X",Fonts.CourierNew10,Alignment.MiddleRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x04","5X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			  Rtf("x04","43X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


			  // The p and P styles have eight columns of widths 4, 4, 50, 8, 12, 10, 10 and 2,
			  // which sum to 100. They match Lp, Kod, Stanowisko, Kod Gus, Kobiet, Mężczyzn,
			  // Łącznie and the flag, as passed by DruY and DruP.
			  Rtf("p21","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","50X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","8X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","12X",Fonts.Arial8,Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","10X",Fonts.Arial8,default(Alignment),true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","10X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p21","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Black,KnownColor.Black,KnownColor.White);

			  Rtf("p22","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","50X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","8X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","12X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","10X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","10X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p22","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Black,KnownColor.Black,KnownColor.White);

			  // p00 and P00 repeat the same eight-column layout, drawn in red.
			  Rtf("p00","4X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","4X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","50X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("p00","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Red,KnownColor.Red,KnownColor.White);


			  Rtf("P00","4X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","4X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","50X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			  Rtf("P00","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Red,KnownColor.Red,KnownColor.White);

			  // The detail style p01 uses 50Y for the name column where P01 uses 50X. The last
			  // 2-unit column holds the "!!!" flag in red.
			  Rtf("p01","4X",Fonts.Arial8,Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","4X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","50Y",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p01","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Red,KnownColor.Red,KnownColor.White);

			  Rtf("P01","4X",Fonts.Arial8,Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","4X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","50X",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P01","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Red,KnownColor.Red,KnownColor.White);

			  Rtf("p02","4X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","50Y",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p02","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Black,KnownColor.Black,KnownColor.White);

			  Rtf("P02","4X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","50X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","8X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","12X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","10X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("P02","2X",Fonts.Arial8,default(Alignment),false,KnownColor.Black,KnownColor.Black,KnownColor.White);

			  // The total row uses bold Arial with the same widths, so its counts line up under
			  // the group rows.
			  Rtf("p03","4X",Fonts.Arial8Bold,Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p03","4X",Fonts.Arial8Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p03","50X",Fonts.Arial8Bold,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p03","8X",Fonts.Arial8Bold,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			  Rtf("p03","12X",Fonts.Arial8Bold,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		      Rtf("p03","10X",Fonts.Arial8Bold,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		      Rtf("p03","10X",Fonts.Arial8Bold,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		      Rtf("p03","2X",Fonts.Arial8Bold,default(Alignment),false,KnownColor.Red,KnownColor.Red,KnownColor.White);

     		  // Rozmiar comes before Skala here too, both with fixed literal arguments.
     		  Rozmiar(0,0);
			  Skala(1,100);

			  SeparatorBeforeFirstColumn("x04",false);
			  FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			  TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			  BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			  FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			  FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			  FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			  BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

			  SeparatorBeforeFirstColumn("p03",false);
			  // Row formats for p01, P01, p02, P02, p03, p21 and p22 follow, using Courier New 12
			  // in black. The lower-case and upper-case styles differ only in their first
			  // argument.
			  FormatRow("p01",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("P01",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("p02",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("P02",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			  FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);

			  // Border pairs follow for each printed style. p03's bottom border takes 3 where the
			  // other styles take 0.
			  TopBorder("p01",0,7,0,4,KnownColor.Black);
			  BottomBorder("p01",0,7,1,4,0,KnownColor.Black);
			  TopBorder("P01",0,7,0,4,KnownColor.Black);
			  BottomBorder("P01",0,7,1,4,0,KnownColor.Black);
			  TopBorder("p02",0,7,0,4,KnownColor.Black);
			  BottomBorder("p02",0,7,0,4,0,KnownColor.Black);
			  TopBorder("P02",0,7,0,4,KnownColor.Black);
			  BottomBorder("P02",0,7,0,4,0,KnownColor.Black);
			  TopBorder("p03",0,7,0,4,KnownColor.Black);
			  BottomBorder("p03",3,7,0,4,0,KnownColor.Black);
			  TopBorder("p21",0,7,2,2,KnownColor.Black);
			  BottomBorder("p21",0,7,2,2,0,KnownColor.Black);
			  TopBorder("p22",0,7,2,2,KnownColor.Black);
			  BottomBorder("p22",0,7,2,2,0,KnownColor.Black);
}
		}
	}
