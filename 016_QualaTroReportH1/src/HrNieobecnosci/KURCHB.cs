/*
 * Builds and prints a report titled "Chorobowe" from the ka_kurchb absence records, joined to the
 * contract, the person, the ka_kcslow code table and the place of work. Init defines the row
 * styles, and A99 defines the selection fields whose values later reach A90 as WarSelekt, sort and
 * data_dzien. A00 resets the counters, calls RunAlgor with 90 and Header with 91, which match A90
 * (query) and A91 (page header), then hands the result to SqlSorti under the name "t". A01 prints
 * the row held in t, showing the person only on the first row after A02 has reset lp. The members
 * share the fields s1, d1, d2, lp, p and t.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci 
{
	/// <summary>
	/// Each Ann method is reached by its number through the ReportBase calls made in A00, so
	/// renaming one breaks that link.
	/// </summary>
	public class KURCHB : ReportBase 
	{
		/// <summary>
		/// Builds the SQL text in s1 by string replacement, binds the month-range and date
		/// parameters, and opens the query.
		/// </summary>
		public void A90()
		{
			// The row comparison on (year, month) of d_od keeps multi-year ranges correct: with a
			// = (Y, 11) and b = (Y+1, 2), a row from month 1 of Y+1 gives (Y+1, 1), which lies
			// between them, though 1 < 11. The outer "WHERE true" gives every later insertion
			// ending in "AND" a valid tail, and "sortuj" is a placeholder for the sort expression.
			s1 = @"
        		SELECT *
        		FROM (
        			SELECT
        				case when um.zlepr = 'P' then 'P'||' '||per.nr_prac else 'Z'||' '||per.nr_zlec end as numer,
        				per.nazwisko,
        				per.imie,
        				mp.prdz2,
        				kurch.kuide,
        				kurch.d_od,
        				kurch.d_do,
        				kurch.il_dni_kal,
        				case when kurch.status then 'Tak' else 'Nie' end,
        				kurch.rok as rok_wyp,
        				kurch.mc as mc_wyp,
        				case when id_pl_bpeditb is null then false else true end as lista,
        				sortuj
        			FROM ka_kurchb kurch
        			JOIN ka_umowa um ON um.id = kurch.id_ka_umowa
        			JOIN ka_perso per ON per.id = um.id_ka_perso
        			JOIN ka_kcslow slow ON slow.kuide = kurch.kuide
        			LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
        			where ((SELECT EXTRACT(YEAR FROM kurch.d_od)),(SELECT EXTRACT(MONTH FROM kurch.d_od))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
        		) x
        		WHERE true
        		ORDER BY sort
        		";

			// Every branch except "E" sorts by surname, then contract id, then start date. rpad to
			// 40 keeps short surnames from mixing with the id, and lpad to 10 makes ids compare as
			// numbers: "         9" sorts before "        10".
			if (IsEmpty(sort)) {
				s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowa::text,10)||kurch.d_od::text as sort");
			} else if (sort == "E") {
				// "E" sorts by the same "P/Z number" text built for the numer column.
				s1 = Replace(s1, "sortuj", "rpad(case when um.zlepr = 'P' then 'P'||' '||per.nr_prac else 'Z'||' '||per.nr_zlec end,40)||lpad(id_ka_umowa::text,10)||kurch.d_od::text as sort");
			} else if (sort == "N") {
				s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowa::text,10)||kurch.d_od::text as sort");
			} else {
				s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowa::text,10)||kurch.d_od::text as sort");
			}
			
			// A two-day range keeps any absence that overlaps [d1, d2]. For days 10–20 against a
			// range of days 15–25, x.d_do falls between d1 and d2, so the row is kept. The last
			// two tests catch an absence that covers the whole range.
			if ( !IsEmpty(data_dzien2) ) 
			{
				d1 = data_dzien1;
				d2=data_dzien2;
				s1 = Replace(s1, "WHERE", "WHERE (x.d_od between :d1 and :d2 or x.d_do between :d1 and :d2 or :d1 between x.d_od and x.d_do or :d2 between x.d_od and x.d_do) AND ");
			} 
			else 
			{
				// With only one day given, only absences spanning that day are kept.
				if(!IsEmpty(data_dzien))
				{
					d1 = data_dzien;
					s1 = Replace(s1, "WHERE", "WHERE x.d_od <= :d1::date and x.d_do >= :d1::date AND ");
					d2 = NULL;
				}
				else
				{
					// Both dates are still bound in A90's parameter step even when NULL, because
					// that step always adds d1 and d2.
					d1 = NULL;
					d2 = NULL;			
				}
			}

			// Each insertion goes in front of the earlier ones, so the final clause reads "WHERE
			// <WarSelekt> AND <date filter> AND true". WarSelekt sees only the aliased columns of
			// x, such as numer, lista or rok_wyp.
			if ( WarSelekt != "" )
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}	
		
			// The command must be set before parameters are added and the query opened.
			SqlSetCommand(s1);

        	SqlAddParameterT<short>("a_rok", rokKala);
        	SqlAddParameterT<short>("a_mc", mcKala);
			SqlAddParameterT<short>("b_rok", rokKalb);
        	SqlAddParameterT<short>("b_mc", mcKalb);
			SqlAddParameterT<DateTime>("d1",d1);
			SqlAddParameterT<DateTime>("d2",d2);

			SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report flags, name and month-year captions, then prints two header rows. Each
		/// row has nine cells, matching the nine p21/p22 columns in Init, and "Data" sits over the
		/// "od"/"do" pair.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;	//idziemy od prawej do lewej MUSI BYĆ NA KAŻDYM RAPORCIE
			raport_nazwa = "Chorobowe";
			raport_selekcja = true;
			// Captions come from the same rokKala/mcKala and rokKalb/mcKalb values bound as the
			// query's a_ and b_ parameters.
			raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2 = MiesiacRok(mcKalb,rokKalb);
			RunAlgor("NAGLOWEK0",0);	//przy kolejnej stronie

			// Drukujemy pierwszy wiersz nagłówka
		
			DruP(new string[] { "p21", "Lp."
							, "Numer"
							, "Nazwisko i imię"
							, "Miejsce"
							, "Kod"
							, "Data"
							, "  "
							, "Dni "
							, "Naliczać"
						});

			// Drukujemy drugi wiersz nagłówka
			
			DruP(new string[] { "p22", "   "
							, "     "
							, "               "
							, "pracy  "
							, "   "
							, "od  "
							, "do"
							, "kal."
							, "zasiłek "
						});
		}

		/// <summary>
		/// Drives the report: column visibility, counters, query, header, then the sorted walk over
		/// the result.
		/// </summary>
		public void A00()
		{
			// Nine hideable columns, in the same order as the nine printed cells of p01/P01.
			ColumnHide("p00","Lp",true);
			ColumnHide("p01","Numer",true);
			ColumnHide("p02","Nazwisko i imię",true);
			ColumnHide("p03","Miejsce pracy",true);
			ColumnHide("p04","Kod chorobowego",true);
			ColumnHide("p05","Data od",true);
			ColumnHide("p06","Data do",true);
			ColumnHide("p07","Dni kalendarzowe",true);
			ColumnHide("p08","Naliczać zasiłek",true);

			
			// lp counts rows since the last A02, and p is the ordinal printed in Lp. Both must
			// start at zero so the first row opens a new block numbered 1.
			lp=0;
			p=0;
			selekcja = true;	//selekcja zrobiona
			// 90 and 91 match A90 and A91 of this class. selekcja is true while they run and false
			// afterwards.
			RunAlgor(raportShort,90);
			Header(raportShort,91);

			selekcja = false;
			// By the SELECT order of x, t[0]..t[8] are numer, nazwisko, imie, prdz2, kuide, d_od,
			// d_do, il_dni_kal and the Tak/Nie status. The later columns are not printed.
			TOrder = Tabl(12);
			TKumul = Tabl(60,0);
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one result row. p advances only on the first row after a reset, so Lp numbers
		/// people, not absences.
		/// </summary>
		public void A01()
		{
			lp += 1;
			// The first row shows the ordinal, number and "surname first-name". Later rows use P01
			// and leave those three cells blank.
			if(lp == 1)
			{
				p += 1;
				DruY("p01", p, t[0], t[1] + " " + t[2]
							, t[3], t[4]
							, t[5], t[6]
							, t[7], t[8]);
			}
			else
			{
				DruP("P01", ""
							, ""
							, ""
							, t[3]
							, t[4]
							, t[5]
							, t[6]
							, t[7]
							, t[8]);					
			}
		}

		/// <summary>
		/// Ends a block. The next A01 then sees lp == 1 and starts a new numbered person row.
		/// </summary>
		public void A02()
		{
			// Wiersz podsumowujący obcinamy do Lp
			lp = 0;
		}

		/// <summary>
		/// Registers the selection fields. Each WARS call passes the control type, lengths, choice
		/// SQL, dropdown style, mask, column, variable and parameter names, visibility, label,
		/// colours and comparison operators.
		/// </summary>
		public void A99()
		{  
			// Defaults shared by every WARS call below unless a call passes its own literal.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";		//Brak tej dyrektyny grozi permanentnym błędem

			widocznosc = 3;		//Widoczny w dockPanelu i raporcie
			varName = "sli";
			fieldName = "indek";	//select indek as kod, opis as opis ... FROM ... WHERE ...
			parName = "kkk";	//nazwa parametru w SQL-u
			maxLength = 14;		//0 - nie edytowalny
			numLength = 10;		//dlugosc do rysowania w ekranie
			dotLength = 0;
			foreColor = "0;0;0";		//0;0;0
			backColor1 = "230;232;222";	//230;232;222
			backColor2 = "237;235;224";	//237;235;224
			gradientStyle = 0;		//0..8
		
			oper = "";				//brak operatora porównania
			equal = "";			//SQL zycze
			lessThen = "";			//SQL zycze
			greaterThen = "";		//SQL zycze
			//--------------------------------------------------
			
			WARS("TextBox"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"numer"			//nazwa kolumny
				,"numer"			//nazwa zmiennej
				,"numer"			//nazwa parametru w sql'u
				,widocznosc			//1-ekran, 2-report
				,"Numer ewidencyjny"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);


			WARS("TextBox"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"nazwisko"			
				,"nazwisko"			
				,"nazwisko"			
				,widocznosc			
				,"Nazwisko"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			WARS("MonthCalendar"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"d_od"			
				,"d_od"			
				,"d_od"			
				,widocznosc			
				,"Data nieobecności od  (RRRR-MM-DD)"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			WARS("MonthCalendar"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"d_do"			
				,"d_do"			
				,"d_do"			
				,widocznosc			
				,"Data nieobecności do  (RRRR-MM-DD)"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			// Its name matches the data_dzien that A90 reads for the single-day filter. Its
			// variable and parameter names are empty, and data_dzien is not a column of x.
			WARS("MonthCalendar"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,3				//3-może być puste
				,maskEdit
				,"data_dzien"			
				,""			
				,""			
				,widocznosc			
				,"Nieobecności w dniu (RRRR-MM-DD)"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			// Only codes whose status is false in ka_kcslow are offered. The v column is the
			// stored value and k the shown text.
			WARS("ComboBox"
				,maxLength
				,numLength
				,dotLength
				,"select kuide as v, kuide || ' ' || kuop2 as k from ka_kcslow where status = false order by kuide"
				,dropDownStyle
				,"C"			
				,"kuide"			
				,"kuide"			
				,"kuide"			
				,widocznosc			
				,"Kod nieobecności"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			// The values "N" and "E" are the ones A90 tests. Any other value or an empty choice
			// falls back to surname order.
			WARS("ComboBox"
				,maxLength
				,numLength
				,dotLength
				,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k"
				,1							
				,"C"			
				,"sort"			
				,""			
				,""			
				,1			
				,"Sort danych"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,""
				,equal
				,lessThen
				,greaterThen
			);

			WARS("ComboBox"
				,maxLength
				,numLength
				,dotLength
				,"select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2"
				,1							
				,"C"			
				,"prdz2"			
				,"prdz2"			
				,"prdz2"			
				,1
				,"Miejsce pracy"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			WARS("TextBox"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"rok_wyp"			
				,"rok_wyp"			
				,"rok_wyp"			
				,widocznosc			
				,"Rok wypłacania nieobecności"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);
			  

			WARS("TextBox"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,dropDownStyle
				,maskEdit
				,"mc_wyp"			
				,"mc_wyp"			
				,"mc_wyp"			
				,widocznosc			
				,"Miesiąc wypłacania nieobecności"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);

			// Filters on the computed lista column, which is true when id_pl_bpeditb is not null.
			WARS("CheckBox"
				,maxLength
				,numLength
				,dotLength
				,choiceList
				,3			
				,maskEdit
				,"lista"			
				,"lista"			
				,"lista"			
				,widocznosc			
				,"Czy podpięto listę płac"
				,foreColor
				,backColor1
				,backColor2
				,gradientStyle
				,oper
				,equal
				,lessThen
				,greaterThen
			);


			ComboRokMc(true);
			ComboRokMc2(true,1);
		}

		/// <summary>
		/// Defines each row style's columns as width codes, font and alignment, followed by row
		/// spacing and borders.
		/// </summary>
		public override void Init() 
		{
			// The x00..x04 styles have three columns, 37 + 5 + 43 wide, and their borders span
			// columns 0 to 3.
			Rtf("x00", "37X", Fonts.CourierNew9, Alignment.LeftB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew9, Alignment.LeftB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew9, Alignment.LeftB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			Rtf("x01", "37X", Fonts.CourierNew9, Alignment.RightB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew9, Alignment.RightB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew9, Alignment.RightB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			Rtf("x02", "37X", Fonts.CourierNew9, Alignment.CenterB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew9, Alignment.RightB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew9, Alignment.LeftB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			Rtf("x03", "37X", Fonts.CourierNew9, Alignment.CenterB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew9, Alignment.RightB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew9, Alignment.CenterB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			Rtf("x04", "37X", Fonts.CourierNew9, Alignment.CenterB, false);
			Rtf("x04", "5X", Fonts.CourierNew9, Alignment.LeftB, false);
			Rtf("x04", "43X", Fonts.CourierNew9, Alignment.LeftB, false);


			// The p21/p22 headers use widths 4, 8, 27, 7, 5, 9, 9, 7, 8. The data rows below use
			// 10 for the two date columns.
			Rtf("p21", "4X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "8X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "27X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "5X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "9X", Fonts.CourierNew9, Alignment.CenterB, false);
			Rtf("p21", "9X", Fonts.CourierNew9);
			Rtf("p21", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p21", "8X", Fonts.CourierNew9, Alignment.RightB);

			Rtf("p22", "4X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "8X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "27X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "5X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "9X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "9X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p22", "8X", Fonts.CourierNew9, Alignment.RightB);

			// P00 and P01 repeat p00 and p01 in layout. p01 prints the surname with a "27Y" code
			// where P01 uses "27X".
			Rtf("p00", "4X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p00", "8X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p00", "27X", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("p00", "7X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p00", "5X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p00", "10X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p00", "10X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p00", "7X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p00", "8X", Fonts.CourierNew9, Alignment.CenterB);

			Rtf("P00", "4X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P00", "8X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P00", "27X", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("P00", "7X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P00", "5X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P00", "10X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("P00", "10X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("P00", "7X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P00", "8X", Fonts.CourierNew9, Alignment.CenterB);

			Rtf("p01", "4X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p01", "8X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p01", "27Y", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("p01", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("p01", "5X", Fonts.CourierNew9, Alignment.RightB);
			// The two date columns (t[5], t[6]) are printed with a day.month.year pattern.
			Rtf("p01", "Add.MM.yyyy", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("p01", "Add.MM.yyyy", Fonts.CourierNew9, Alignment.LeftB);
			// Three-section numeric pattern for calendar days: 14 prints "14", -3 prints "-3", and
			// 0 prints a blank.
			Rtf("p01", "{#####;-#####; }", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("p01", "8X", Fonts.CourierNew9, Alignment.RightB);
			
			Rtf("P01", "4X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P01", "8X", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P01", "27X", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("P01", "7X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("P01", "5X", Fonts.CourierNew9, Alignment.RightB);
			Rtf("P01", "Add.MM.yyyy", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("P01", "Add.MM.yyyy", Fonts.CourierNew9, Alignment.LeftB);
			Rtf("P01", "{#####;-#####; }", Fonts.CourierNew9, Alignment.CenterB);
			Rtf("P01", "8X", Fonts.CourierNew9, Alignment.RightB);

			Rozmiar(0,0);				//Szerokość rysowania od 0 liczącz od strony drukowania (sekcja/Scale.SecW)
			Skala(1,100);			//Wypełnienie orginalu na 20cm (100% = 30cm) x lines

            SeparatorBeforeFirstColumn("x04", false);

	    	FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12);
			// The 0, 3 span covers the three x01 columns.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
	    	FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
	    	FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);

	    	FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);

			//------------------------------------------------

			FormatRow("p01", 1, 0, 0, 4, 4,Fonts.CourierNew12,KnownColor.Black);	//3 - odstęp do góry i w dół czasteczki
			FormatRow("P01", 0, 0, 0, 4, 4,Fonts.CourierNew12,KnownColor.Black);	//3 - odstęp do góry i w dół czasteczki

			FormatRow("p21", 2, 0, 0, 2, 2);	//3 - odstęp do góry i w dół czasteczki
			FormatRow("p22", 1, 0, 0, 2, 2);	//3 - odstęp do góry i w dół czasteczki

			// The 0, 9 span must equal the nine columns of these rows. Adding a column means
			// changing it together with the DruP arrays and the ColumnHide list.
			TopBorder("p01", 0, 9, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 9, 1, 4, 0, KnownColor.Black);

			TopBorder("P01", 0, 9, 0, 4, KnownColor.Black);
			BottomBorder("P01", 0, 9, 1, 4, 0, KnownColor.Black);

			TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 9, 2, 2, 0, KnownColor.Black);

			TopBorder("p22", 0, 9, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
		}
	}
}
