/*
 * Prints a report of rows from a query where bledy or braki is filled and status_prawny begins
 * with KF or ZF. A00 sets the report name, opens the query through A90, sets up the header and
 * resets the counter lp before calling SqlSorti. A01 prints one numbered row from the shared array
 * t, then prints extra rows for any non-blank braki or bledy text. A91 sets the report flags and
 * title and prints the column header. Init defines the cell widths, colours and borders of the n,
 * p and s row styles that these calls use.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Dynamic;
using System.Drawing;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.F1.LanbeNor {
	public class KS23DRU: ReportBase {
		public void A90() {
			// A row is kept when at least one of bledy or braki is not null. The ~ regex match
			// runs on the uppercased status, so a lowercase "kf..." also passes. A status such as
			// "XKF" fails because both alternatives are anchored at the start.
			s1 = @"
            	select mt_login,
            			status_prawny,
            			imie,
            			nazwisko,
            			braki,
            			bledy
            	from :select
                where ((bledy is not null) or (braki is not null)) and upper(status_prawny)~('^KF|^ZF')
               ";
			SqlSetCommand(s1);
			SqlOpenQuery(0,null);
		}
		public void A91() {
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Klienci do poprawy";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0",0);
			// The five labels fill the five cells that Init defines for n01.
			DruP("n01","Lp.","Login","St","Imię","Nazwisko");
		}
		public void A00() {
			raport="KS23DRU";
			A90();
			Header(raport,91);
			// Starting lp at zero means the first row printed by A01 is numbered 1.
			lp=0;
			TOrder=Tabl(0);TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);
		}
		public void A01() {
			lp=lp+1;
			// Fields t[0] to t[3] follow lp, giving the five values that the p01 cells expect.
			DruP("p01",lp,t[0],t[1],t[2],t[3]);
			// Because of the Trim, a value made only of spaces prints no extra row. Each s01 row
			// has two cells: the label and the text.
			if (Length(Trim(t[4]))>0)
			DruP("s01","Braki",t[4]);
			if (Length(Trim(t[5]))>0)
			DruP("s01","Błędy",t[5]);
		}
		public override void Init() {
			// Each of n00, n01, p00 and p01 gets five cells with widths 5X, 6X, 4X, 27X and 32X in
			// that order, one cell per value passed to DruP.
			Rtf("n00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n00","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n00","4X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n00","27X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n00","32X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n01","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n01","4X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n01","27X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("n01","32X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
			Rtf("p00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","4X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","27X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","32X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","27X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The s styles have only two cells: a centred 6X label cell and a left-aligned 86X
			// text cell.
			Rtf("s00","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("s00","86X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("s01","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("s01","86X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			FormatRow("n01",2,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("n01",0,5,0,0,KnownColor.Black);
			BottomBorder("n01",0,5,0,0,0,KnownColor.Black);
			FormatRow("p01",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,5,0,2,KnownColor.Black);
			BottomBorder("p01",0,5,0,2,0,KnownColor.Black);
			FormatRow("s01",4,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("s01",0,2,0,2,KnownColor.Black);
			BottomBorder("s01",0,2,0,0,0,KnownColor.Black);
		}
	}
}
