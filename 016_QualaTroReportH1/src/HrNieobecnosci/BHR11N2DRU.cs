/*
 * Prints a leave record for one employment contract as a numbered table of its leave entries,
 * followed by totals of leave still to use. A90 opens the row query, and A91 sets the title and
 * two header rows. A01 prints each row. A00 then calls A15 and prints the basic and additional
 * totals. The methods share state through fields: t holds the current row, lp counts printed rows,
 * flaga lets A01 draw the employee heading once, and the _dni/_godziny/_minuty fields carry A15's
 * totals to the summary. Init declares the column formats that every DruP row style needs.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrNieobecnosci
{
	///<summary>
	///  -a- 03-02-2021 - uruchomienie
	///</summary>
	public class BHR11N2DRU : ReportBase
    {
		// pp_obiekt:9092961499837/*HR11N2DRU*/
		///<summary>
		///  -a- 14-07-2011 - może nie powinno być tego algora, ale jakoś urujamiam 
		///  13-09-2011 - dodana ewidencja czasu pracy jako wydzielony kalendarz, przeglądanie i kumulowanie urlopów
		///</summary>
		public void A90 ()
		{
			// A01 reads t[0] to t[11] by position, so adding or moving a column shifts every
			// printed value; t[12] (dni_kalen) is fetched but not printed. coalesce(imie2,'')
			// keeps the name from becoming null when there is no second name, since || with null
			// yields null in PostgreSQL. Ordering by rok_w first puts the latest year on the last
			// row, which A15 uses. coalesce(mc_w,-1) puts rows without a month ahead of month 1 of
			// the same year.
			s1= @"
            	SELECT
            		per.nr_prac,
            		per.nazwisko||' '||per.imie||' '||coalesce(imie2,''),
            		xxx.kuide,
            		kc.kuop2,
            		(select  opis from iksys.sl_literalny where kods='KODURLOPU' and wartosc = xxx.rodzaj),
            		xxx.rok_w,
            		xxx.mc_w,
            		xxx.dzien_od,
            		xxx.dzien_do,
            		xxx.dni_robocz,
            		xxx.godz_robocz,
            		xxx.min_robocz,
            		xxx.dni_kalen
            	FROM :select
            	JOIN ka_kcslow kc ON kc.kuide = xxx.kuide
            	JOIN ka_umowy um ON um.id = xxx.id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	WHERE xxx.id_ka_umowy = :HR11N2_id_ka_umowy
            	ORDER BY rok_w, coalesce(mc_w,-1), rodzaj, dzien_od
            		";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}// 9092961499837/*HR11N2DRU*/ end A90
		///<summary>
		///  -a- 11-10-2011 - naglowek, 03-04-2012 - spacja w z
		///</summary>
		public void A91 ()
		{
			// Setting flaga here makes A01 draw the employee name and number only above the first
			// row.
			flaga= true;
			raport_strona= true;
			raport_move= true;
			raport_nazwa= "Kartoteka urlopowa";
			raport_selekcja= true;
			raport_nazwa_rm1= "";
			raport_nazwa_rm2= "";
			RunAlgor("NAGLOWEK0");
			LineMove(1,20);
			// Both header rows pass eleven cells, the same count as the formats Init declares for
			// p21 and p22. The blank strings in p22 keep its cells under the right columns.
			DruP("p21", "Lp.", "Kod", " i nazwa urlopu", "Rodzaj", "Rok", "Mc", "od  ","do  ", "Dni", "Godz", "Min");
			DruP("p22", "   ", "   ", "               ", "      ", "   ", "  ", "dnia", "dnia","rob", "rob ", "rob");
		}// 9092961499837/*HR11N2DRU*/ end A91
		///<summary>
		///  -a- 14-07-2011 - może nie powinno być tego algora, ale jakoś urujamiam
		///</summary>
		public void A00 ()
		{
			selekcja= true;
			RunAlgor(raportShort,90);//raport
			Header(raportShort,91);
			// A01 numbers rows from this counter, and A15 reads lp==0 as an empty list.
			lp=0;
			TOrder=Tabl(0);TKumul=Tabl(0);
			SqlSorti("t", TOrder, TKumul);
			// A15 runs after SqlSorti has gone through the rows, so t still holds the last row
			// printed and its year selects the totals. If the contract has no leave rows, A15
			// leaves the totals at zero.
			A15(); // pobieranie przeniesionych urlopów
			// The first r01 call is an empty spacer line, and the second heads the three total
			// columns. The r01 numeric formats print zero as a space, so a contract with no leave
			// rows shows empty total cells rather than zeros.
			DruP("r01", "", "", "", "", "");
			DruP("r01", "", "Urlop do wykorzystania", "", "Dni", "Godziny", "Minuty");
			// Podstawowy takes the limit_wspol '1' totals and Dodatkowy the '2' totals computed in
			// A15.
			DruP("r01", "", "Podstawowy", "", _dni_rob1, _godziny1, _minuty1);
			DruP("r01", "", "Dodatkowy", "", _dni_rob2, _godziny2, _minuty2);
		}// 9092961499837/*HR11N2DRU*/ end A00
		///<summary>
		///  -a- 11-10-2011 - wydruk wiersza
		///</summary>
		public void A01 ()
		{
			if (flaga)
			{
				Draw("STR","Pracownik "+t[1],"Verdana",10,1,0,0,0,10,35,0);
				Draw("STR","Numer ewidencyjny "+t[0],"Verdana",10,1,0,0,0,10,40,0);
				flaga= false;
			}
			lp= lp+1;
			// Eleven values, the counter then t[2] to t[11], one per p01 format in Init. t[0] and
			// t[1] appear only in the heading drawn above.
			DruP("p01",lp,t[2],t[3],
			t[4],t[5],t[6],t[7],t[8],
			t[9],t[10],t[11]);
		} // 9092961499837/*HR11N2DRU*/ A01
		///<summary>
		///  -a- 12-09-2011 - pobieranie przeniesionych urlopów urlopów, 13-09-2011 - uzupełnienie o kolumny z czasem, ograniczenie zapytania do planowanego kumula, 19-09-2011 - selekcja tylko urlopów planowanych, 13-12-2011 - coalesce ustawiony, 04-01-2012 - poprawienie sumowania, 30-03-2012 - dodanie sumowania dni na ewdencji dla ca¶ kopiowane z HR10D1ERU ale w tej chwili nie te same sprawy
		///  22-07-2012 -  zmiana dla PUP'u
		///</summary>
		public void A15 ()
		{
			// The totals are cleared before the early return, so the summary never shows values
			// left from an earlier call.
			_dni_kal1= 0;_dni_rob1= 0;_godziny1= 0;_minuty1= 0;_dni_kal2= 0;_dni_rob2= 0;_godziny2= 0;_minuty2= 0;
			TSuma= Tabl(0,0,0,0,0,0);
			// With no printed row, t carries no leave year, so the query is skipped and the totals
			// stay zero.
			if (lp==0) return;
			// In each entry, kind 'W' counts negatively and every other kind positively.
			// limit_wspol '1' feeds the basic sums and '2' the additional ones; any other value
			// that still matches the regex adds zero. Hours are turned into minutes before
			// summing, and the outer select splits the total again. For integer columns, entries
			// of 8 h 30 min and 4 h 45 min give 510+285=795 minutes, reported as 13 h 15 min. A
			// 'W' entry of 2 h lowers this to 675, which is 11 h 15 min.
			s1= @"
			select
				coalesce(sum(dnir),0),
				coalesce(sum(minr/60),0) as godz,
				coalesce(sum(minr%60),0),
				coalesce(sum(dnirf),0),
				coalesce(sum(minrf/60),0),
				coalesce(sum(minrf::int2%60),0)
		 from  (
				select
					coalesce(sum(dnir),0) as dnir,
					coalesce(sum(godzr*60+coalesce(minr,0)),0) as minr,
					coalesce(sum(dnirf),0) as dnirf,
					coalesce(sum(godzrf*60+coalesce(minrf,0)),0) as minrf
		 from (
		SELECT
		 case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.dni_robocz
			     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.dni_robocz
			     else 0 end  as dnir,
		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.godz_robocz
		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.godz_robocz
		     else 0 end  as godzr,
		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.min_robocz
		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.min_robocz
		else 0 end  as minr,
		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.dni_robocz
		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.dni_robocz
		     else 0 end  as dnirf,
				case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.godz_robocz
     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.godz_robocz
		     else 0 end  as godzrf,
		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.min_robocz
		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.min_robocz
		else 0 end  as minrf
		FROM ka_urlopy url
		JOIN ka_kcslow sl ON sl.kuide = url.kuide
		WHERE url.id_ka_umowy=:HR11N2_id_ka_umowy::int8 AND url.rok_w=:rok_url::int2 AND trim(sl.limit_wspol)!=''  and sl.limit_wspol~'1|2'
		) a
		)b
		";
			SqlSetCommand(s1);
			// The year comes from the last printed row. It is passed as short to match the ::int2
			// cast in the WHERE clause.
			SqlAddParameterT<short>("rok_url", t[5]);
			SqlOpenQuery();
			TSuma=ReadSelect();
			// Only when a result row was read are the sums copied. The calendar-day fields stay
			// zero because the query does not sum them.
			if (IsSelect)
			{
				_dni_kal1= 0;_dni_rob1= TSuma[0];_godziny1= TSuma[1];_minuty1= TSuma[2];
				_dni_kal2= 0;_dni_rob2= TSuma[3];_godziny2= TSuma[4];_minuty2= TSuma[5];
			}
		// When Contains matches "PUP" with idfirm, only the basic day count is cleared; basic
		// hours and minutes still print.
		if (Contains("PUP",idfirm)) _dni_rob1 = 0;
		}// 9092961499837/*HR11N2DRU*/ end A15
		// 9092961499837/*HR11N2DRU*/
		///<summary>
		///  -a- 14-07-2011 - format strony
		///</summary>
		public override void Init ()
		{
			// p21 and p22 each get eleven column formats, the same number of cells A91 prints. A
			// new header column needs a matching format here.
			Rtf("p21","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","3X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","34X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","5X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","34X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p00 repeats the widths and alignments of p22, with red text and lines.
			Rtf("p00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","34X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","34X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The last three p01 columns use a three-section format of positive, negative and
			// zero. A value of 0 prints as a blank cell, and -8 prints as "-8".
			Rtf("p01","{###;-###; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","{###;-###; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","{###;-###; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r00","7X",Fonts.Arial8,Alignment.Right,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("r00","34X",Fonts.Arial8,Alignment.Right,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("r00","7X",Fonts.Arial8,Alignment.Right,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("r00","13X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("r00","13X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("r00","13X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// r01 has six formats for the six cells of each summary line in A00. The last three
			// use the same zero-as-blank format, with room for five digits.
			Rtf("r01","7X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r01","34X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r01","7X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r01","{#####;-#####; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r01","{#####;-#####; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("r01","{#####;-#####; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rozmiar(0,0);
			Skala(1,100);
			FormatRow("p01",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,11,0,4,KnownColor.Black);
			BottomBorder("p01",0,11,1,4,0,KnownColor.Black);
			TopBorder("p21",0,11,2,2,KnownColor.Black);
			BottomBorder("p21",0,11,2,2,0,KnownColor.Black);
			TopBorder("p22",0,11,2,2,KnownColor.Black);
			BottomBorder("p22",0,11,2,2,0,KnownColor.Black);
			SeparatorBeforeFirstColumn("r00");
			SeparatorBeforeFirstColumn("r01");
			FormatRow("r01",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("r01",0,6,0,4,KnownColor.Black);
			BottomBorder("r01",0,6,1,4,0,KnownColor.Black);
		} // 9092961499837/*HR11N2DRU*/ Init
		// 9092961499837/*HR11N2DRU*/ dodatkowe funkcje użytkownika
		// 9092961499837/*HR11N2DRU*/
    } //9092961499837/*HR11N2DRU*/ KLASA
}//9092961499837/*HR11N2DRU*/ NAMESPACE
