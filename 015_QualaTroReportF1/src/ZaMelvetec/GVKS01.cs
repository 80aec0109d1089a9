/*
 * Prints a contractor list, with each contractor's bank accounts when the user picks that option.
 * A00 sets up shared state, asks the question, opens the query built in A90, prints the heading
 * once through A91 and registers the header and footer. A01 reads the current result row from t
 * and carries p1, il_rach and kontr_old from one call to the next, so output depends on rows
 * arriving in query order. Init defines the named row layouts (p01–p08, x00–x04) that the DruP and
 * DruY calls look up by name.
 */
using System;
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
	public class GVKS01 : ReportBase
	{
		/// <summary>
		/// Counts how many account lines have been printed for the current group in A01; it is
		/// reset to 1 on a new group key and compared with t[8], the group's account total from the
		/// query.
		/// </summary>
		dynamic il_rach;
		public void A90 (){
			// Result columns by index: 0 tax number, 1 the three name parts joined by spaces, 2
			// street or else place, 3 postal code with post office, 4 first 28 characters of
			// skrot, 5 nr_kontr, 6 person id, 7 account label, 8 account count for that person.
			// The left joins give one row per account, or one row with null account fields when
			// there is none, and then the count coalesces to 0. Ordering by nr_kontr and then
			// bank.lp keeps one contractor's accounts next to each other.
			s1 = "\r\n"+
			     "            select\r\n"+
			     "            	xxx.nip,\r\n"+
			     "            	coalesce(coalesce(xxx.nazwa1,' ')||' '||coalesce(xxx.nazwa2,' ')||' '||coalesce(xxx.nazwa3,' '))   as nazwa,\r\n"+
			     "            	coalesce(coalesce(xxx.ulica,xxx.miejsce),''),\r\n"+
			     "            	coalesce(xxx.kod,'')||' '||coalesce(xxx.poczta,''),\r\n"+
			     "            	substring(xxx.skrot for 28),\r\n"+
			     "            	xxx.nr_kontr,\r\n"+
			     "            	per.id as kontr_perso,\r\n"+
			     "            	'Nr '||bank.lp||'-'||coalesce(bank.prefix,'')||' '||coalesce(bank1,'')||coalesce(bank2,'')||coalesce(bank3,'') as rach_bank,\r\n"+
			     "            	coalesce(il_rach,0)\r\n"+
			     "            	from :select\r\n"+
			     "            	left join kontr_perso per on per.id_kontr=xxx.id\r\n"+
			     "            	left join ks_rach_bank bank on bank.id_kontr_perso=per.id\r\n"+
			     "            	left join\r\n"+
			     "            	(select count(*) as il_rach ,id_kontr_perso from ks_rach_bank bank\r\n"+
			     "            	group by bank.id_kontr_perso) il on il.id_kontr_perso=per.id\r\n"+
			     "            	order by xxx.nr_kontr,bank.lp\r\n"+
			     "            ";
			SqlSetCommand (s1);
			SqlOpenQuery(0);
		}
		public void A91 (){
			// pocz_rap holds its text only during the direct call from A00, so later heading
			// prints give an empty p07 line. The p01 and p02 calls each pass five values, one for
			// each column Init defines for those rows.
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Kontrahenci";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0",0);
			DruP ("p07",pocz_rap);
			LineMove(1,2);
			DruP("p01","Lp.","Nazwa                ","Adres",
			     "Identyfikator","NIP");
			DruP("p02"," ","Nr rachunku bankowego"," ","Skrót"," ");
		}
		public void A92 (){
			// kon_rap stays empty until the last step of A00 sets it, so only footers printed
			// after that carry its text.
			DruP ("p08",kon_rap);
		}
		public void A00 (){
			// The answer is kept in k, and A01 uses the bank-account layout only when k equals 6.
			k=ShowM("Drukować rachunki bankowe?","Kontrachenci",4);
			p1=1;
			dlugosc=0;
			znak=" ";
			nazwa=" ";
			p=0;
			nazwa1=" ";
		  kont_old="";
		  il_rach=1;
			pocz_rap="Poczatek raportu";
			kon_rap="";
			raport="GVKS01";
			// The query must be open before A91 prints the heading, and selekcja is true only
			// around that direct call.
			A90();
			selekcja=true;
			A91();
			selekcja=false;
			Header (raport,91);
			Footer (raport,92);
			// Clearing this after the first heading keeps later header calls from repeating the
			// opening text.
			pocz_rap="";
			TOrder=Tabl(new Object[] { 0 } );
			TKumul=Tabl(new Object[] { 0 } );
			SqlSorti ("t",TOrder,TKumul);
			kon_rap="Koniec raportu";
		}

		public void A01 ()
		{
		  // Column 6 (or column 5 when column 6 is empty) is the key for grouping consecutive rows.
		  kontr_new= IsEmpty(t[6]) ? "k" + t[5] : "p" + t[6];
		  LineMin(1,"p03");
		  LineMinAdd(1,"p04");
			// Groups consecutive rows with the same key: the first row of a group prints the
			// contractor line and its first account, and later rows print only the account.
			if ( k == 6) {
				if (kontr_new != kontr_old ) {
					il_rach=1;
					DruY("p03",p1,t[1],t[2],t[5],t[0]);
					// With zero or one account the group is one line, so it uses p04. With more,
					// middle lines use p05 and the last uses p06. Example with t[8]=3: row 1 gives
					// p05, row 2 gives il_rach=2 and p05, row 3 gives il_rach=3 and p06.
					if (t[8] < 2) {
						DruP("p04","",t[7],t[3],t[4]," ");
					} else {
						DruP("p05","",t[7],t[3],t[4]," ");
					}
					p1=p1+1;
				} else {
					il_rach=il_rach+1;
					// The counter reaches t[8] on the group's last account row, which selects the
					// closing p06 style.
					if (il_rach == t[8]) {
						DruP("p06","",t[7],"",""," ");
					} else {
						DruP("p05","",t[7],"",""," ");
					}
				}
				// kontr_old is updated only in this branch. The return keeps the plain layout
				// below from printing the row a second time.
				kontr_old=kontr_new;return;
			}
			// Plain layout without the account column. Each query row becomes its own numbered
			// entry, so a contractor joined to several account rows is listed once per row.
			DruY("p03",p1,t[1],t[2],t[5],t[0]);
			DruP("p04","","",t[3],t[4]," ");
			p1=p1+1;
		}
		public void A02 ()
		{
			p02=1;
		}
		/// <summary>
		/// Each Rtf call appends one column to the named row format, with width code, font,
		/// alignment, a flag and three colours, so call order sets column order. p01–p06 get five
		/// columns, matching the five values in each DruP and DruY call. The FormatRow and border
		/// calls after Skala set row-level spacing and lines.
		/// </summary>
		public override void Init()
		{
/**********FONTY*Poczatek ***********************************************/
Rtf("x00" ,"37X",Fonts.CourierNew10,Alignment.Near,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x00" ,"5X",Fonts.CourierNew10,Alignment.Near,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x00" ,"43X",Fonts.CourierNew10,Alignment.Near,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x01" ,"37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x01" ,"5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x01" ,"43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x02" ,"37X",Fonts.CourierNew10,Alignment.Far,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x02" ,"5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x02" ,"43X",Fonts.CourierNew10,Alignment.Near,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x03" ,"37X",Fonts.CourierNew10,Alignment.Far,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x03" ,"5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x03" ,"43X",Fonts.CourierNew10,Alignment.Far,true,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x04" ,"37X",Fonts.CourierNew10,Alignment.Far,false,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x04" ,"5X",Fonts.CourierNew10,Alignment.Near,false,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x04" ,"43X",Fonts.CourierNew10,Alignment.Near,false,KnownColor.DarkSlateGray,
KnownColor.DarkSlateGray,KnownColor.White);
Rtf("p00" ,"4X",Fonts.Arial8,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p00" ,"36Y",Fonts.Arial8,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p00" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p00" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p00" ,"1X",Fonts.Arial8,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p01" ,"4X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p01" ,"41X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p01" ,"27X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p01" ,"27X",Fonts.Arial9,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p01" ,"1X",Fonts.Arial9Bold,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p02" ,"4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p02" ,"42X",Fonts.Arial8,Alignment.Near,true,KnownColor.DimGray,
KnownColor.DimGray,KnownColor.White);
Rtf("p02" ,"27X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p02" ,"27X",Fonts.Arial8,Alignment.Far,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p02" ,"1X",Fonts.Arial8,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p03" ,"4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p03" ,"36Y",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p03" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p03" ,"27X",Fonts.Arial8,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p03" ,"1X",Fonts.Arial8Bold,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
// p04, p05 and p06 share the same column widths, so account lines stay aligned across a group.
// Only p06 sets its fourth column to Far alignment.
Rtf("p04" ,"4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p04" ,"36Y",Fonts.Arial8,Alignment.Near,true,KnownColor.DimGray,
KnownColor.DimGray,KnownColor.White);
Rtf("p04" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p04" ,"23Y",Fonts.Arial8,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p04" ,"1X",Fonts.Arial8,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p05" ,"4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p05" ,"36Y",Fonts.Arial8,Alignment.Near,true,KnownColor.DimGray,
KnownColor.DimGray,KnownColor.White);
Rtf("p05" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p05" ,"23Y",Fonts.Arial8,Alignment.Near,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p05" ,"1X",Fonts.Arial8,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p06" ,"4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p06" ,"36Y",Fonts.Arial8,Alignment.Near,true,KnownColor.DimGray,
KnownColor.DimGray,KnownColor.White);
Rtf("p06" ,"27X",Fonts.Arial8,Alignment.Near,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p06" ,"23Y",Fonts.Arial8,Alignment.Far,false,KnownColor.Black,
KnownColor.Black,KnownColor.White);
Rtf("p06" ,"1X",Fonts.Arial8,Alignment.Far,true,KnownColor.Black,
KnownColor.Black,KnownColor.White);
// p07 and p08 are the one-value rows used for the pocz_rap and kon_rap lines in A91 and A92.
Rtf("p07" ,"10X",Fonts.Arial9,Alignment.Near,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p07" ,"1X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p07" ,"18X",Fonts.Arial9,Alignment.Char,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p07" ,"3X",Fonts.Arial9,Alignment.Char,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p07" ,"3X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p08" ,"10X",Fonts.Arial9,Alignment.Near,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p08" ,"1X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p08" ,"18X",Fonts.Arial9,Alignment.Char,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p08" ,"3X",Fonts.Arial9,Alignment.Char,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
Rtf("p08" ,"3X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,
KnownColor.CadetBlue,KnownColor.White);
/**********FONTY*Koniec********************************************/
Skala(100,100);
SeparatorBeforeFirstColumn("x04",false);//separator kolumny
FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
SeparatorBeforeFirstColumn("p00",false);//separator kolumny
SeparatorBeforeFirstColumn("p07",false);//separator kolumny
SeparatorBeforeFirstColumn("p08",false);//separator kolumny
FormatRow("p01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p01",0,5,0,2,KnownColor.Black);
BottomBorder("p01",0,5,0,2,0,KnownColor.Black);
FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p02",0,5,0,2,KnownColor.Black);
BottomBorder("p02",0,5,0,2,0,KnownColor.Black);
FormatRow("p03",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p03",0,5,0,2,KnownColor.Black);
BottomBorder("p03",0,5,0,2,0,KnownColor.Black);
// p04 and p06 pass 1 as the second FormatRow argument and p05 passes 0, so single-account rows and
// group-closing rows share that setting while middle rows of a group do not.
FormatRow("p04",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p04",0,5,0,2,KnownColor.Black);
BottomBorder("p04",0,5,0,2,0,KnownColor.Black);
FormatRow("p05",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p05",0,5,0,2,KnownColor.Black);
BottomBorder("p05",0,5,0,2,0,KnownColor.Black);
FormatRow("p06",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p06",0,5,0,2,KnownColor.Black);
BottomBorder("p06",0,5,0,2,0,KnownColor.Black);
		}
	}
}
