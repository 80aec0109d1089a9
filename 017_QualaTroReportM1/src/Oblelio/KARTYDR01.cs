/*
 * Builds a monthly working-time report with one line per employee. A89 reads the company header
 * row and copies the selected year and month. A90 runs a grouped query over time records for the
 * calendar month, plus any extra selection condition. A91 draws the page heading and the column
 * titles. A00 passes 89 and 90 to RunAlgor and 91 to Header, the same numbers as in the names A89,
 * A90 and A91, then zeroes five accumulators and hands the result set to SqlSorti. A01 prints a
 * row from the array t and adds its times to the accumulators, A02 prints the totals, A99 declares
 * three filter text boxes, and Init defines the named row styles and the page layout.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.Oblelio
{
   /// <summary>
   /// Every row style named in a DruP call (p21, p22, p01, p02) must be declared in Init with as
   /// many Rtf columns as DruP passes values, which is eight for each of these four.
   /// </summary>
   public class KARTYDR01: ReportBase
   {

		/// <summary>
		/// TFirma holds the view's columns in SELECT order, so index 0 is nazwa1, 3 is naznip, 6 is
		/// miejsdata and 7 is godzmin. A91 reads TFirma by these indices, so adding or reordering
		/// columns here shifts what it draws.
		/// </summary>
		public void A89()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery(0);
			TFirma = ReadSelect(0);
	
			    // A91 formats the report month from amc_kal and arok_kal, so these copies must be
			    // made before the heading is drawn.
			    arok_kal = rokKala; 
			    amc_kal  = mcKala; 
			    arok     = roka; 
			    amc      = mca; 
		}

		public void A90()
		{
			// Sums the five from/to time pairs for each group, using '00:00' in place of a null
			// end. Result indices are 0-3 for the year and month fields, 4 godz through 8
			// godz_noc, 9 nr_prac, 10 nazwisko and 11 imie, which A01 reads as t[4]..t[11].
			// Grouping also by zlepr and id_kontr_perso means one employee can produce several
			// rows in a month.
			s1 = @"
                  SELECT
                     kar.rok, kar.mc, kar.rok_kal, kar.mc_kal,
                     sum(coalesce(godz_do,'00:00') - coalesce(godz_od,'00:00')) as godz,
                     sum(coalesce(godz_nad_do,'00:00') - coalesce(godz_nad_od,'00:00')) as godz_nad,
                     sum(coalesce(godz_szk_do,'00:00') - coalesce(godz_szk_od,'00:00')) as godz_szk,
                     sum(coalesce(godz_dyz_do,'00:00') - coalesce(godz_dyz_od,'00:00')) as godz_dyz,
                     sum(coalesce(godz_noc_do,'00:00') - coalesce(godz_noc_od,'00:00')) as godz_noc,
                     prac.nr_prac, prac.nazwisko, prac.imie
                  FROM zallelor_karty_drogowe kar
                  LEFT JOIN kontr_perso kp ON kar.id_kontr_perso = kp.id
                  LEFT JOIN ka_perso prac ON kp.id_perso = prac.id
                  WHERE true AND kar.rok_kal=:rk AND kar.mc_kal=:mk
                  GROUP BY kar.rok, kar.mc, kar.rok_kal, kar.mc_kal, zlepr, id_kontr_perso, prac.nr_prac, prac.nazwisko, prac.imie
                  ORDER BY prac.nr_prac
               ";

         // The literal "WHERE true AND" gives Replace a single anchor. With WarSelekt = "x", the
         // clause becomes "WHERE x AND  true AND kar.rok_kal=:rk ...", so the month filter is
         // kept. Replace is case-sensitive and rewrites every "WHERE", so the query text must hold
         // exactly one uppercase WHERE.
         if (WarSelekt != "")
         {
            s1 = s1.Replace("WHERE", "WHERE "+WarSelekt+" AND ");
         }

         // rk and mk are bound from the same rokKala and mcKala that A89 copied for the heading,
         // so the title and the data refer to the same month.
         SqlSetCommand(s1);
         SqlAddParameter("rk", rokKala);
         SqlAddParameter("mk", mcKala);
         SqlOpenQuery(0);
		}

		public void A91()
		{
            // The second-to-last argument steps 5, 9, 13, 17 for the four company lines taken from
            // TFirma indices 0 to 3.
            Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
			Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
			Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
			Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
		   skraj1 = 40;
			skraj2 = 80; 
			Draw("STR",  "Wykaz czasu pracy pracowników", "Verdana", 13, 1, 0, 0, 0, (88 + skraj1), 14, 0);
			Draw("STR", @MiesiacRok(amc_kal,arok_kal), "Verdana", 11, 1, 0, 0, 0, (103 + skraj1), 20, 0);
			Draw("STR", this.TFirma[6], "Verdana",10, 1, 0, 0, 0, (175 + skraj2), 5, 0);
			Draw("STR", this.TFirma[7],"Verdana",  10, 0, 0, 0, 0, (215 + skraj2), 10, 0);
			Draw("NRS","Strona + | Strona +/ *","Verdana",11, 1, 0, 0, 0, (190 + skraj2), 20, 0);
			LineMove(1,20);
			
         // A00 sets selekcja true just before calling Header, and it is cleared here. DruSel
         // therefore prints on the first call only, and later calls skip it until A00 raises the
         // flag again.
         if (selekcja)
			{
				DruSel();
				selekcja = false;
			}

			// These two heading lines give the cell order A01 follows: number, surname, first
			// name, then the five time columns. Each line has eight cells to match the eight
			// columns declared for p21 and p22.
			DruP("p21","Nr pracownika","Nazwisko","Imię","Godziny","Godziny","Godziny","Godziny","Godziny");
			DruP("p22","             ","        ","    ","       ","nadlicz.","szkodl.","dyzuru ","nocne  ");

		}

		public void A00()
		{
			// Call order matters here. The flag is raised between the two RunAlgor calls, so it is
			// already set when Header runs.
			RunAlgor(raportShort,89);

			selekcja = true;
			RunAlgor(raportShort,90);			// ----- selekcja danych źródłowych -----
         Header(raportShort,91);       

			// s0 to s4 accumulate godz, godz_nad, godz_szk, godz_dyz and godz_noc. They are reset
			// here because A01 only adds to them and A02 prints them. s1 held A90's SQL text until
			// this line, so that text is no longer available afterwards.
			s0   = Span();
			s1   = Span();
			s2   = Span();
         s3  =Span();
         s4  = Span();
			// 9 is the position of nr_prac in A90's select list, and A90's query is already
			// ordered by that column.
			TOrder = Tabl(9);		// ..[ i ]..
			TKumul = Tabl(0);		// ..[ i,j,k ]..
			SqlSorti("t",TOrder,TKumul);
		}

		/// <summary>
		/// Each value is combined into its accumulator before the row is printed. After the last
		/// record, s0..s4 hold the sums that A02 prints.
		/// </summary>
		public void A01()
		{
			s0 = Span2Add(s0,Span(t[4]));		// ..godz
			s1 = Span2Add(s1,Span(t[5]));		// ..godz_nad
			s2 = Span2Add(s2,Span(t[6]));		// ..godz_szk
         s3 = Span2Add(s3, Span(t[7]));      // ..godz_dyz
         s4 = Span2Add(s4, Span(t[8]));      // ..godz_noc

         // The cells follow the p21 heading order: t[9] nr_prac, t[10] nazwisko and t[11] imie,
         // then t[4]..t[8] as raw query values rather than the accumulators.
         DruP("p01", t[9], t[10], t[11], t[4], t[5], t[6], t[7], t[8]);
	 }


       public void A02()
       {
			// The two empty strings fill the surname and first-name cells, so the row keeps the
			// eight cells declared for p02.
			DruP("p02","Razem", "", "", s0, s1, s2, s3, s4);
       }


       /// <summary>
       /// The shared settings are assigned once and passed to each WARS call, so all three filter
       /// boxes get the same length limits, colours and gradient.
       /// </summary>
       public void A99()
       {
          choiceList   = "";
          dropDownStyle = 0;
          maskEdit      = "";
          widocznosc    = 3;
   
          varName    = "sli";   
          fieldName  = "indek";   
          parName    = "kkk";   
          maxLength  = 14;   
          numLength  = 10;  
          dotLength  = 0;   
          foreColor  = "0;0;0";
          backColor1 = "230;232;222";
          backColor2 = "237;235;224";
          gradientStyle = 0;
          oper       = "";
          equal        = "";
          lessThen     = "";
          greaterThen  = "";
    
          // Each call pairs a short name (nrp, naz, imi) with a column name that appears in A90's
          // query (nr_prac, nazwisko, imie) and a label.
          WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrp","nr_prac","nrp",1,"Nr pracownika",foreColor,backColor1,backColor2,gradientStyle,"","","","");
          WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"naz","nazwisko","naz",1,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,"","","","");
          WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"imi","imie","imi",1,"Imię",foreColor,backColor1,backColor2,gradientStyle,"","","","");

          ComboRokMc(true);
        }


		public override void Init()
		{
         // Rtf is called repeatedly for each style name, with column widths in left-to-right
         // order. x00 to x04 each get three columns of 37, 5 and 43. p21, p22, p00, p01 and p02
         // each get eight columns, with widths 14+24+23+13+12+13+13+13 adding to 125.
         Rtf("x00", "37X", Fonts.Tahoma10, Alignment.right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00",  "5X", Fonts.Tahoma10, Alignment.right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x00", "43X", Fonts.Tahoma10, Alignment.right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

         Rtf("x01", "37X", Fonts.Tahoma10, Alignment.center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x01",  "5X", Fonts.Tahoma10, Alignment.center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x01", "43X", Fonts.Tahoma10, Alignment.center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

         Rtf("x02", "37X", Fonts.Tahoma10, Alignment.rightInside, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x02",  "5X", Fonts.Tahoma10, Alignment.center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x02", "43X", Fonts.Tahoma10, Alignment.right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

         Rtf("x03", "37X", Fonts.Tahoma10, Alignment.rightInside, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x03",  "5X", Fonts.Tahoma10, Alignment.center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x03", "43X", Fonts.Tahoma10, Alignment.rightInside, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

         Rtf("x04", "37X", Fonts.Tahoma10, Alignment.rightInside, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x04",  "5X", Fonts.Tahoma10, Alignment.right      , false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
         Rtf("x04", "43X", Fonts.Tahoma10, Alignment.right      , false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

         // p21 and p22 use identical centred widths, so the two heading lines share column edges
         // with each other and with the data rows.
         Rtf("p21", "14X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "24X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "23X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "12X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p21", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

         Rtf("p22", "14X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "24X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "23X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "12X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p22", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

         Rtf("p00", "14X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "24X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "23X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "12X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p00", "13X", Fonts.Arial9, Alignment.center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      
         // p01 and p02 right-align every cell and use the same widths as the headings. p02 passes
         // false for its first two columns, the "Razem" label and the empty surname cell, where
         // p01 passes true.
         Rtf("p01", "14X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "24X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "23X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "12X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p01", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

         Rtf("p02", "14X", Fonts.Arial9, Alignment.right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "24X", Fonts.Arial9, Alignment.right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "23X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "12X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rtf("p02", "13X", Fonts.Arial9, Alignment.right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


			Rozmiar(0, 0);
			Orientacja(true);	// true=0, false=1
			Skala(1, 93);
			
         SeparatorBeforeFirstColumn("x04", false);
			
         // Among the x rows, only x01 and x04 get borders, and x02 and x03 share identical row
         // formatting.
         FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
			
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
			
         FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
         FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

			// p21 passes 8 as the second number to its TopBorder only, and p22 passes 8 to its
			// BottomBorder only. The facing borders between the two heading lines get 0.
			TopBorder("p21", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p21", 0, 0, 0, 2, 0, System.Drawing.KnownColor.Black);

			TopBorder("p22", 0, 0, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p22", 0, 8, 2, 2, 0, System.Drawing.KnownColor.Black);

         FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
         FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

         // p01 gets 8 on its bottom border only, while p02 gets 8 on both its top and bottom
         // borders.
         TopBorder("p01", 0, 0, 0, 2, System.Drawing.KnownColor.Black);
         BottomBorder("p01", 0, 8, 0, 2, 0, System.Drawing.KnownColor.Black);

         TopBorder("p02", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
         BottomBorder("p02", 0, 8, 0, 2, 0, System.Drawing.KnownColor.Black);

		}

   }
}
