/*
 * Builds a paged list of orders with their contract numbers. A00 drives the run: A90 sets and
 * opens the query, A91 prints the heading once with selekcja on, Header and Footer are registered
 * with 91 and 92, and SqlSorti is called with the name t, the same name A01 reads its values from.
 * A01 prints one data row and advances the running number p1. Init defines the row styles that
 * A91, A92 and A01 print with. The fields pocz_rap and kon_rap are shared state that A00 changes
 * between steps, so the order of its lines decides what the opening and closing rows show.
 */
using System.Drawing;
using QualaTro.Algor;
using f=QualaTro.Algor;
namespace QualaTro.Report.F1.LanbeNor{
	public class BKS09DRUK:ReportBase{
		public void A90(){
			// The select list order nr_zlece, opis, numer is the order A01 reads as t[0], t[1],
			// t[2]; the left join keeps orders with no matching ks_kontrakt row, leaving their
			// contract number without a value.
			s1="\r\n            select\r\n            \txxx.nr_zlece,\r\n            \txxx.opis,\r\n            \tk.numer\r\n            \t\tfrom :select\r\n            \t\tleft join ks_kontrakt k on xxx.id_ks_kontrakt=k.id\r\n            ";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		public void A91(){
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Wykaz zleceń";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0");
			// Prints pocz_rap, so the text depends on when A91 runs: "Poczatek raportu" on the
			// direct call from A00, and empty once A00 has cleared it.
			DruP("p07",pocz_rap);
			LineMove(1,2);
			// The two header rows split each caption over two lines, such as Numer over zlecenia;
			// the four values line up with the four columns given to p01 and p02 in Init.
			DruP("p01","Lp.","Numer","Opis","Numer");
			DruP("p02"," ","zlecenia"," ","kontraktu");
		}
		public void A92(){
			// Prints whatever kon_rap holds at call time: a single space until the last line of
			// A00 sets it to "Koniec raportu".
			DruP("p08",kon_rap);
		}
		public void A00(){
			// Running row number for A01; starting at 1 makes the first printed row Lp. 1.
			p1=1;
			pocz_rap="Poczatek raportu";
			kon_rap=" ";
			raport="BKS09DRUK";
			A90();
			// selekcja is true only while A00 calls A91 directly, and it is switched off again
			// before the header is registered.
			selekcja=true;
			A91();
			selekcja=false;
			// The numbers passed here match the suffixes of A91 and A92.
			Header(raport,91);
			Footer(raport,92);
			// Clearing pocz_rap after the first heading means any later run of A91 prints an empty
			// p07 row instead of the start text.
			pocz_rap="";
			// TOrder and TKumul both come from Tabl(0) and are passed to SqlSorti along with the
			// name t.
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);
			// Set last, so that A92 prints "Koniec raportu" rather than the single space set at
			// the start.
			kon_rap="Koniec raportu";
		}
		public void A01(){
			// Prints the row number followed by the order number, description and contract number;
			// with p1 at 3 this prints row 3 and leaves p1 at 4.
			DruP("p03",p1,t[0],t[1],t[2]);
			p1+=1;
		}
		public override void Init(){
			// Repeated Rtf calls under one style name list that style's columns left to right with
			// their widths, so the x styles get three columns and the p styles four.
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Centre,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Centre,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// p00 to p03 use the same widths 4X, 7X, 51X and 9X, 71 in total, so heading and data
			// columns line up.
			Rtf("p00","4X",Fonts.Arial9,Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","51X",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","51X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","51X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 is the data row: number left, order number right, description centred, contract
			// number right.
			Rtf("p03","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","51X",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p07 and p08 share the same four columns, while A91 and A92 pass only one value to
			// them.
			Rtf("p07","10X",Fonts.Arial9,Alignment.Centre,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","18X",Fonts.Arial9,Alignment.Justified,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","10X",Fonts.Arial9,Alignment.Centre,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","18X",Fonts.Arial9,Alignment.Justified,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			SeparatorBeforeFirstColumn("x04",false);
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p00",false);
			SeparatorBeforeFirstColumn("p07",false);
			SeparatorBeforeFirstColumn("p08",false);
			// p01, p02 and p03 get identical TopBorder and BottomBorder calls, and FormatRow calls
			// that differ only in their first number, so header and data rows share one grid.
			FormatRow("p01",2,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,4,0,3,KnownColor.Black);
			BottomBorder("p01",0,4,0,3,0,KnownColor.Black);
			FormatRow("p02",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02",0,4,0,3,KnownColor.Black);
			BottomBorder("p02",0,4,0,3,0,KnownColor.Black);
			FormatRow("p03",1,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p03",0,4,0,3,KnownColor.Black);
			BottomBorder("p03",0,4,0,3,0,KnownColor.Black);
		}
	}
}
