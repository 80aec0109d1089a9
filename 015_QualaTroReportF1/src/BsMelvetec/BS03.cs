/*
 * Builds a report listing bank accounts with the owner's key, NIP, short name and address. A00
 * sets up the run: it resets the row counter p1, opens the query from A90, prints the two-row
 * column heading through A91 with selekcja switched on, registers header and footer, and hands the
 * "t" data to SqlSorti. A01 prints one numbered data row from the nine values in t followed by a
 * blank spacer row, and A02 prints a three-line legend. Every row key these methods print
 * (p01–p04, l01) gets its cells, fonts and borders in Init.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.BsMelvetec

{
	// Rachunki bankowe
	public class BS03 : ReportBase
	{
		/// <summary>
		/// Builds the query into the inherited s1 and opens it. SqlSetCommand has to receive the
		/// text before SqlOpenQuery runs.
		/// </summary>
		public void A90()
		{
			// The nine selected columns, in order, are kp, nip, skrot, adres, lp, prefix, bank1,
			// bank2 and bank3, and A01 reads them as t[0]..t[8]. The :select token stands in the
			// FROM position, and its rows are referenced as xxx, so whatever replaces it must
			// supply id_kontr_perso, lp, prefix and bank1..bank3. For kp 'K' the owner data comes
			// from kontr. For 'P' and 'Z' it comes from ka_perso and its address row with rodzaj
			// '2'. Any other kp, or a missing kontr_perso match, leaves nip, skrot and adres NULL
			// because the CASEs have no ELSE.
			s1 = @"
            select
            	kope.kp,
            	case when kope.kp='K' then kontr.nip
            	     when kope.kp='P' then prac.nip
            	     when kope.kp='Z' then prac.nip  end as nip,
            	case when kope.kp='K' then kontr.skrot
            	     when kope.kp='P' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	     when kope.kp='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'') end as skrot,
            	case when kope.kp='K' then kontr.kod||' '||kontr.poczta||' '||kontr.ulica
            	     when kope.kp='P' then adres.kod_pocztowy||' '||adres.poczta||' '||adres.ulica
            	     when kope.kp='Z' then adres.kod_pocztowy||' '||adres.poczta||' '||adres.ulica  end as adres,
            	xxx.lp,
            	xxx.prefix,
            	xxx.bank1,
            	string_format(xxx.bank2,'xxxx xxxx'),
            	string_format(xxx.bank3,'xxxx xxxx xxxx xxxx')
            from :select
            left join kontr_perso kope on xxx.id_kontr_perso = kope.id
            left join kontr kontr on kope.id_kontr = kontr.id
            left join ka_perso prac on kope.id_perso = prac.id
            left join ka_adresy adres on adres.id_ka_perso = prac.id and adres.rodzaj = '2'
            ";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		
		/// <summary>
		/// Sets the report flags and the name, runs the NAGLOWEK0 algorithm, then prints the two
		/// heading rows. A00 calls it with selekcja set to true.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = @"Rachunki bankowe";
			raport_selekcja = true;
			raport_nazwa_rm1 = @"";
			raport_nazwa_rm2 = @"";
			RunAlgor(@"NAGLOWEK0",0);
			LineMove(1,2);
			// p01 and p02 together form two-line labels, so "Lp. " above "kont" and "Nr. konta"
			// above "bankowego" read as one heading. Each row passes ten labels, matching the ten
			// cells Init defines for both p01 and p02.
			DruP(@"p01",@"Lp.",@"K/P",@"NIP",@"Skrót",@"Adres",@"Lp. ",@"Prefix",@"SK",@"Nr  ",@"Nr. konta");
			DruP(@"p02",@"   ",@"   ",@"   ",@"     ",@"     ",@"kont",@"      ",@"  ",@"banku",@"bankowego");
			
		}
		
		/// <summary>
		/// Empty body. Its number, 92, is the one A00 passes to Footer, just as 91 goes to Header.
		/// </summary>
		public void A92()
		{
		}
		
		/// <summary>
		/// Setup sequence. The query is opened by A90 before the heading is printed and before
		/// SqlSorti is called. The numbering in A01 depends on p1 being reset here to 1.
		/// </summary>
		public void A00()
		{
			// Registers nine column names under keys p00..p08, each with the flag true.
			ColumnHide(@"p00",@"Lp",true);
			ColumnHide(@"p01",@"K/P",true);
			ColumnHide(@"p02",@"Nip",true);
			ColumnHide(@"p03",@"Skrót",true);
			ColumnHide(@"p04",@"Adres",true);
			ColumnHide(@"p05",@"Lp. konta",true);
			ColumnHide(@"p06",@"SK",true);
			ColumnHide(@"p07",@"Nr banku",true);
			ColumnHide(@"p08",@"Nr rachunku bankowego",true);
			p1 = 1;
			raport = @"BS03";
			A90();
			// selekcja is true only while A91 runs and is set back to false immediately
			// afterwards.
			selekcja = true;
			A91();
			selekcja = false;
			Header(raport,91);
			Footer(raport,92);
			// Both arrays come from Tabl(0) and are passed with the "t" key to SqlSorti.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti(@"t",TOrder,TKumul);
		}
		
		/// <summary>
		/// Prints one data row with p03 and then a blank p04 row, then advances the counter.
		/// </summary>
		public void A01()
		{
			LineMin(1,@"p03");
			LineMinAdd(3,@"l01");
			// The first cell is the running number p1 and the next nine are the query columns in
			// SELECT order. For example, on the third call p1 is 3 and t[8] holds the formatted
			// bank3 value, which lands in the last cell. That gives ten values for the ten p03
			// cells.
			DruY(@"p03",p1,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8]);
			LineMove(-1,@"p03");
			// The ten empty strings fill every p04 cell, producing a spacer row with p04's
			// formatting and borders.
			DruP(@"p04",@"",@"",@"",@"",@"",@"",@"",@"",@"",@"");
			// p1 is held as object, so it is unboxed to int, incremented and boxed again. After
			// the first row it goes from 1 to 2.
			p1 = (object)((int)p1 + 1);
		}
		
		/// <summary>
		/// Prints the legend that explains the "Lp. kont." and "SK" headings. It opens with the
		/// same LineMin/LineMinAdd pair as A01, then moves down before the l01 lines.
		/// </summary>
		public void A02()
		{
			LineMin(1,@"p03");
			LineMinAdd(3,@"l01");
			LineMove(1, 10);
			DruP(@"l01",@"LEGENDA:");
			DruP(@"l01",@"Lp. kont.: kolejny numer rachunku bankowego kontrahenta");
			DruP(@"l01",@"SK - suma kontrolna rachunku");
			
		}
		
		
		/// <summary>
		/// Defines cell layouts per row key. Each Rtf call appends one cell with a width code,
		/// font, alignment, a flag and three colours. The row keys are then given spacing,
		/// separators and borders.
		/// </summary>
		public override void Init()
		{
			// The x00..x04 rows each get five cells of widths 25, 2, 13, 13 and 13 in Courier New
			// 10. They differ in alignment, and x04 uses the false flag throughout.
			Rtf(@"x00",@"25X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x00",@"2X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x00",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x00",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x00",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x01",@"25X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x01",@"2X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x01",@"13X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x01",@"13X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x01",@"13X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x02",@"25X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x02",@"2X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x02",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x02",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x02",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x03",@"25X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x03",@"2X",Fonts.CourierNew10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x03",@"13X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x03",@"13X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x03",@"13X",Fonts.CourierNew10,Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x04",@"25X",Fonts.CourierNew10,Alignment.MiddleRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x04",@"2X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x04",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x04",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf(@"x04",@"13X",Fonts.CourierNew10,Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// p00 has ten Arial 9 centred cells, with the Y-suffixed widths in the fourth and
			// fifth positions, as in every p row.
			Rtf(@"p00",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"2X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"8X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"19Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"26Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"2X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"3X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"2X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"6X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"13X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p01 and p02 share the same ten widths (4, 4, 11, 20Y, 27Y, 4, 4, 3, 6, 18), so the
			// two heading lines stack cell over cell.
			Rtf(@"p01",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"11X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"20Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"27Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"3X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"6X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"18X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"11X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"20Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"27Y",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"4X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"3X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"6X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"18X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 and p04 share the same ten Arial 8 widths (4, 4, 11, 20Y, 24Y, 5, 4, 5, 12, 17),
			// so the blank p04 spacer lines up with the data row above it. The only flag that
			// differs is on p04's seventh cell, which keeps true.
			Rtf(@"p03",@"4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"11X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"20Y",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"24Y",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"5X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"4X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"5X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"12X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"17X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"4X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"4X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"11X",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"20Y",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"24Y",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"5X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"4X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"5X",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"12X",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p04",@"17X",Fonts.Arial8,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// l00 and l01 have two cells, 12 and 31 wide. l01 is left-aligned for the legend text
			// printed by A02.
			Rtf(@"l00",@"12X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"l00",@"31X",Fonts.Arial9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"l01",@"12X",Fonts.Arial9,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"l01",@"31X",Fonts.Arial9,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Skala(100,100);
			SeparatorBeforeFirstColumn(@"x04",false);
			// The x01 borders span cells 0 to 5, matching the five cells of the x rows.
			FormatRow(@"x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder(@"x01",0,5,1,4,KnownColor.Black);
			BottomBorder(@"x01",0,5,1,2,0,KnownColor.Black);
			FormatRow(@"x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
			BottomBorder(@"x04",0,5,1,2,0,KnownColor.Black);
			SeparatorBeforeFirstColumn(@"p04",false);
			SeparatorBeforeFirstColumn(@"l01",false);
			FormatRow(@"p01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"p03",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"p04",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"l01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			// Every p row from p01 to p04 gets top and bottom borders spanning cells 0 to 10,
			// matching their ten cells.
			TopBorder(@"p01",0,10,1,2,KnownColor.Black);
			BottomBorder(@"p01",0,10,1,2,0,KnownColor.Black);
			TopBorder(@"p02",0,10,1,2,KnownColor.Black);
			BottomBorder(@"p02",0,10,1,2,0,KnownColor.Black);
			TopBorder(@"p03",0,10,1,2,KnownColor.Black);
			BottomBorder(@"p03",0,10,1,2,0,KnownColor.Black);
			TopBorder(@"p04",0,10,1,2,KnownColor.Black);
			BottomBorder(@"p04",0,10,1,2,0,KnownColor.Black);
		}
	}
}
