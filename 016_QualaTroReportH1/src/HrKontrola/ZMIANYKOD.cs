/*
 * Lists changes of insurance codes within a chosen year and month range. For each insurance code
 * record it finds the latest earlier record, either of the same contract (wersja 1) or of any
 * contract of the same person (other values), and keeps only records whose code differs from it.
 * A99 declares the form fields. A00 sets defaults, resets counters and, with selekcja on, runs
 * steps numbered 90 and 91, matching A90 (query) and A91 (header). A01 prints the current row held
 * in t, and A02 closes a group. State shared across these methods: lp (rows in the current group),
 * p (group number), t (current row) and t2 (running totals).
 */
using System.Linq;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrKontrola
{
	public class ZMIANYKOD : ReportBase
	{
		/// <summary>
		/// Builds the SQL text in s1, fills in the sort key and the form conditions, binds the four
		/// period parameters and opens the query; the parameters are added only after SqlSetCommand
		/// has taken the final text.
		/// </summary>
		public void A90()
		{
				// Version 1 looks for the previous code only among records of the same contract.
				if( wersja == 1 ){
				
                // max over ARRAY[d_od, kod] compares element by element, so the earlier record
                // with the greatest d_od text wins, and on equal dates the greater code. The array
                // has two elements, so pop[3] is NULL, the '##' CASE yields no true result and
                // prints ''. A record with no earlier one gets NULL pop, so kod<>pop[2] is not
                // true and the record is dropped. The period test compares (year, month) rows year
                // first: d_od 2023-11-15 gives (2023,11), inside (2023,10)..(2024,2).
                s1 = @"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			d_od,
            			kod,
            			pop[1]::date as d_odold,
            			pop[2]::text as kodold,
            			case when coalesce(d_wstecz,d_od)<>d_od then '<<' else '' end,
            			case when pop.id_ka_umowy::text <> pop[3] then '##' else '' end,
            			sortuj
            	FROM (
            		SELECT    an.id_ka_umowy,
            				an.d_od,
            				an.d_wstecz,
            				kp2.kod,
            				(select max( ARRAY[d_od::text,kp.kod::text] )
            				 from ka_kod_ubez
            				 join ka_zus_kod_poz kp on kp.id=id_ka_zus_kod_poz
            				 where id_ka_umowy = an.id_ka_umowy and d_od<an.d_od) as pop
            	FROM ka_kod_ubez an
            	join ka_zus_kod_poz kp2 on kp2.id=an.id_ka_zus_kod_poz) as pop
            	JOIN ka_umowy um ON um.id = id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	WHERE (kod<>pop[2]) AND ((SELECT EXTRACT(YEAR FROM d_od)),(SELECT EXTRACT(MONTH FROM d_od))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sort
            		";

				}else{
				
                // Searches every contract of the person who owns the current contract and adds
                // that record's contract id as a third element, so '##' marks rows whose previous
                // code came from a different contract.
                s1 = @"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			d_od,
            			kod,
            			pop[1]::date as d_odold,
            			pop[2]::text as kodold,
            			case when coalesce(d_wstecz,d_od)<>d_od then '<<' else '' end,
            			case when pop.id_ka_umowy::text <> pop[3] then '##' else '' end,
            			sortuj
            	FROM (
            		SELECT    an.id_ka_umowy,
            				an.d_od,
            				an.d_wstecz,
            				kp2.kod,
            				(select max( ARRAY[d_od::text,kp.kod::text,id_ka_umowy::text] )
            				 from ka_kod_ubez
            				 join ka_zus_kod_poz kp on kp.id=id_ka_zus_kod_poz
            				 where id_ka_umowy in ( select id from ka_umowy where id_ka_perso = ( select id_ka_perso from ka_umowy where id = an.id_ka_umowy)) and d_od<an.d_od) as pop
            	FROM ka_kod_ubez an
            	join ka_zus_kod_poz kp2 on kp2.id=an.id_ka_zus_kod_poz) as pop
            	JOIN ka_umowy um ON um.id = id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	WHERE (kod<>pop[2]) AND ((SELECT EXTRACT(YEAR FROM d_od)),(SELECT EXTRACT(MONTH FROM d_od))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sort
            		";
				}
				
                // Replaces the placeholder sortuj with the expression that ORDER BY sort uses.
                // Surname padded to 40, contract id left-padded to 10, then d_od groups rows by
                // person, then contract, then date. Left padding makes ids order as numbers when
                // compared as text, e.g. '        42' before '       105'. "E" puts nr_prac in
                // front instead of the surname; any other value, empty included, uses the surname.
                s1 = IsEmpty(sort) ? Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort") : (sort == "E" ? Replace(s1,"sortuj","rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort") : sort=="N" ? Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort") : Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort"));
              
              	// The form conditions go right after the keyword and are ANDed ahead of the fixed
              	// filter; only the outer query spells WHERE in upper case, while the inner
              	// subqueries use lower-case where.
              	if(WarSelekt != "" ) s1 = Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
				SqlSetCommand( s1 );
				// Names must match the :a_rok, :a_mc, :b_rok and :b_mc placeholders in both query
				// versions.
				SqlAddParameter( "a_rok", arok );
				SqlAddParameter( "a_mc", amc);
				SqlAddParameter( "b_rok", brok); 
				SqlAddParameter( "b_mc", bmc);
				SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report title and page flags, labels the period from the same amc/arok and
		/// bmc/brok values that A90 binds, and prints the two column header rows.
		/// </summary>
		public void A91()
		{
		
			raport_strona = true;
			raport_move = true;				
		
			raport_nazwa = "Zmiany kodów ubezpieczenia";
			raport_selekcja = true;
			
			raport_nazwa_rm1 = MiesiacRok(amc, arok);
			raport_nazwa_rm2 = MiesiacRok(bmc, brok);

			RunAlgor("NAGLOWEK0");
			// Nine captions, one per p21 column defined in Init; p22 below adds Data and kod under
			// the current and previous code pairs.
			DruP("p21","Lp.","Numer  ", "Nazwisko i imię","Dział","    ","Obecny","    ","Poprzedni","");
			DruP("p22","   ","       ", "               ","     ","Data","kod   ","Data","kod      ","");
		}

		/// <summary>
		/// Hides nothing by default, settles wersja, resets the counters and totals, then runs the
		/// query and header before rows are sorted into t.
		/// </summary>
		public void A00()
		{
			
			// One entry per output column p00 to p08, in the same order as the nine columns of the
			// data row styles.
			ColumnHide("p00","Lp",true);
			ColumnHide("p01","Numer",true);
			ColumnHide("p02","Nazwisko i imię",true);
			ColumnHide("p03","Dział",true);
			ColumnHide("p04","Obecny data",true);
			ColumnHide("p05","Obecny kod",true);
			ColumnHide("p06","Poprzedni data",true);
			ColumnHide("p07","Poprzedni kod",true);
			ColumnHide("p08","Zmiana kodu wstecz",true);
			
			// An empty version falls back to 1, so A90 searches within the contract.
			wersja = IsEmpty(wersja) ? 1 : wersja;
		
			// lp and p must start at zero so that the first row prints as a p01 group start
			// numbered 1.
			lp = 0;
			p = 0;
			
			// selekcja is true only while steps 90 and 91 run and is switched off before rows are
			// read.
			selekcja = true;
				RunAlgor( raportShort, 90 );
				Header( raportShort, 91);
  			selekcja = false;
			
			// t2 is zeroed before any row arrives so that the TablSum calls in A01 accumulate from
			// nothing.
			t2 = SqlZerujT( t2 );
			
			TOrder = Tabl(10);
			TKumul = Tabl(50);
				
			SqlSorti( "t",TOrder, TKumul);
				
		}

		/// <summary>
		/// lp counts rows since the last A02. The first row prints p01 with the next group number,
		/// employee number, "surname firstname" and department. Later rows print p02 with those
		/// columns blank. The last column joins both flags with a space: a back-dated change from
		/// another contract gives "&lt;&lt; ##", a back-dated change alone gives "&lt;&lt; ".
		/// </summary>
		public void A01()
		{
			
			lp = lp + 1;
			if ( lp == 1 ){
			  	p = p + 1;
			  	DruP("p01", p, t[0], t[1]+" "+t[2], t[3], t[4], t[5], t[6], t[7], t[8]+" "+t[9]);
			}else{
				DruP("p02", "", "", "", "", t[4], t[5], t[6], t[7], t[8]+" "+t[9]);
			}
			

			// Adds the current row into the running totals in t2.
			t2 = TablSum(t2,t);
		}
		
		/// <summary>
		/// Resetting lp makes the next A01 call print a p01 row and raise p; the p03 row prints an
		/// empty closing line styled in Init.
		/// </summary>
		public void A02()
		{
				
				lp = 0;
				LineMove(-1,"p02");
				DruP("p03","","","","","","","","");		
		}
		
        /// <summary>
        /// Defines the row styles. x00 to x04 have three Courier columns. p21 and p22 are the
        /// header rows, and p00 to p03 the data rows, each with nine columns. p00 uses red and the
        /// others black.
        /// </summary>
        public override void Init()
        {
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.HAlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.HAlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.HAlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.HAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.HAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.HAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.VAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.HAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.HAlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.VAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.HAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.VAlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.VAlignCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.HAlignLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.HAlignLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "27X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "9X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "11X", Fonts.Arial9, Alignment.BorderNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "9X", Fonts.Arial9, Alignment.HAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "10X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p21", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "4X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "27X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "9X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "11X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "9X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "10X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p22", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00", "4X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "27X", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// Columns five and seven of the data styles use the Add.MM.yyyy format, matching the
			// dates in t[4] and t[6]; the header rows keep plain text widths there.
			Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "27X", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "27X", Fonts.Arial9, Alignment.HAlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "27X", Fonts.Arial9, Alignment.HAlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.HAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial9, Alignment.VAlignCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.HAlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "10X", Fonts.Arial9, Alignment.VAlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial9, Alignment.BorderNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar( 0, 0);
			Skala( 1, 100);
			SeparatorBeforeFirstColumn("x04",false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p03",false);
			// p01, p02 and p03 share widths, but the p02 border calls below start at 4 where p01
			// and p03 start at 0; p02 rows leave their first four columns empty.
			FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 8, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 8, 1, 4, 0, KnownColor.Black);
			TopBorder("p02", 4, 8, 0, 4, KnownColor.Black);
			BottomBorder("p02", 4, 8, 0, 4, 0, KnownColor.Black);
			TopBorder("p03", 0, 8, 0, 4, KnownColor.Black);
			BottomBorder("p03", 0, 8, 1, 4, 0, KnownColor.Black);
			TopBorder("p21", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 8, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 8, 2, 2, 0, KnownColor.Black);
        }

		/// <summary>
		/// Declares the form fields in display order. The shared variables set first are passed to
		/// each WARS call unless a literal takes their place.
		/// </summary>
		public void A99()
		{
			
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			
			maxLength = 14;
			numLength = 10;
			dotLength = 0;

			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			
			// The values '1' and '2' feed wersja: 1 searches for the previous code per contract,
			// and any other value searches across all contracts of the person.
			WARS("ComboBox",maxLength,numLength,dotLength,"select '1' as v, 'po umowie' as k union select '2' as v, 'po osobie' as k",1,maskEdit,"wersja","","",1,"Wersja analizy",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","nr_prac","nr_prac",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);		
			
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);		
			

			// N and E are the values A90 tests; E sorts by employee number, and N or an empty
			// value sorts by surname.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			
			
			// Filters on per.prac, with Pracujący passed in the equal position.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'P' as v,'Pracujący' as k union  select 'A' as v,'Archiwum' as k",dropDownStyle,maskEdit,"prac","per.prac","prac",widocznosc,"Drukować Aktywnych/Archiwalnych?",foreColor,backColor1,backColor2,gradientStyle,oper,"Pracujący",lessThen,greaterThen);

			// The department list comes from the dictionary whose kods is 'DZIAŁ'; distinct on
			// kods keeps one row per department code even if the dictionary repeats a code.
			dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";
			// Passes C as maskEdit and filters on um.dzial, the same column the query prints as
			// the department.
			WARS("ComboBox",maxLength,numLength,dotLength,dz,dropDownStyle,"C","dzial","um.dzial","dzial",1,"Dział",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
					
			ComboRokMc(true);
			ComboRokMc2(true);
		}
	}
}
