/*
 * Lists the rows of one query, one numbered line each, under a two-line column header, and prints
 * totals labelled Obroty WN, Obroty MA, Saldo WN and Saldo Ma. A00 drives the run: it sets column
 * visibility, opens the main query through A90, passes 91 and 92 to Header and Footer, binds the
 * sorted rows to t and computes the totals with ViewerSum. A91 reads the period from the active
 * panel and prints header rows p01 and p02. A01 prints one p03 row per record. Init declares
 * widths, formats, colours and borders for each row tag, so every DruP cell must line up with an
 * Rtf entry of the same tag.
 */
using System.Linq;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.LanbeNor
{
	/// <summary>
	/// The class declares no fields of its own, so s20, t, lp, wn, ma and the other members used
	/// below come from ReportBase or its ancestors.
	/// </summary>
	public class BKP01DRU : ReportBase
	{
		public void A90() {
					// The main query fills :select in as the row source aliased xxx and returns 17
					// columns in a fixed order that A01 reads back as t[0]..t[16]. Adding,
					// removing or reordering a column here shifts every later cell in p03 and must
					// be matched in A01 and Init. NIP takes the contractor's value and falls back
					// to the person's. In the last column, '-'||NULL is NULL in PostgreSQL, so a
					// missing order description drops the dash: nr_zlece 'Z1' with opis NULL gives
					// 'Z1', and NULL with 'abc' gives '-abc'.
					this.s20 = @"
            	 SELECT xxx.status, xxx.koszty, xxx.kb, xxx.nr_rap,
                 	   xxx.sd, xxx.ndowo, xxx.opera, xxx.konto, xxx.kwota,xxx.nr_dowodu,
            	        xxx.zlepr,coalesce(k.nip,p.nip),
            	        xxx.d_dowodu, xxx.d_vat, xxx.term_p,
            		   xxx.opis,coalesce(zle.nr_zlece,'')||coalesce('-'||zle.opis,'')
            	FROM :select
            	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
            	left join kontr k on k.id=k_p.id_kontr
            	left join ka_perso p on p.id=k_p.id_perso
            	left join sl_zlece zle on zle.id=xxx.id_sl_zlece
                 ORDER BY xxx.kb,xxx.sd,xxx.ndowo,xxx.pozyc,xxx.lporz
            	 ";
			// The command text is kept in s20 before it is passed on. The query opens in slot 0,
			// which is the slot A00 reads through Tabl(0) and SqlSorti.
			this.SqlSetCommand(this.s20);
			this.SqlOpenQuery(0);

		}
		/// <summary>
		/// Prints the report header. It resolves the period first because raport_nazwa_rm1 is built
		/// from it before RunAlgor and the DruP calls run.
		/// </summary>
		public void A91() {
			// Only panels KP01 and KP01V1 set ZakresOd. Under any other panel name it keeps
			// whatever value it already had.
			if (this.PanelName() == "KP01") {
				this.ZakresOd = this.GetToolStripValue("KP01","KP01_prrmm");
			}
			else if (this.PanelName() == "KP01V1") {
				this.ZakresOd = this.GetToolStripValue("KP01V1","KP01V1_prrmm");
			}
			// Cuts two integers out of the period string: characters 2 to 5, and characters 9 and
			// 10 of the string after every ')' is removed. A value too short or not numeric at
			// those positions makes the ::int cast fail in the database. The query runs in slot 2
			// so it does not disturb the main query in slot 0.
			this.SqlSetCommand(" SELECT substring(:_okresod from 2 for 4)::int, substring(replace(:_okresod,')','') from 9 for 2)::int ");
			this.SqlAddParameter("_okresod",this.ZakresOd);
			this.SqlOpenQuery(2);
			// TZakres[0] holds the first cut (characters 2 to 5) and TZakres[1] the second
			// (characters 9 and 10).
			this.TZakres = (object[])this.ReadSelect(2);
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Przeglądanie obrotów";
			this.raport_selekcja = true;
			// MiesiacRok takes the second cut first and the first cut second, the reverse of the
			// query's column order.
			this.raport_nazwa_rm1 = MiesiacRok(this.TZakres[1],this.TZakres[0]);
			this.raport_nazwa_rm2 = "";
			this.RunAlgor("NAGLOWEK0",0);
			// First header line. The tag is followed by 18 labels, one for the Lp column and one
			// for each of the 17 query columns, matching the 18 p01 Rtf entries in Init.
			this.DruP(new string[]{
				"p01",
				"Lp.",
				"S",
				"K",
				"K/B",
				"Nr ",
				"SD",
				"ND",
				"O",
				"Konto",
				"Kwota",
				"Numer     ",
				"K/P",
				"NIP ",
				"Data  ",
				"Data",
				"Termin   ",
				"Opis",
				"Zlecenie"});
			// Second header line, also 18 cells, which completes two-line captions such as "Numer
			// / faktury" and "Termin / płatności". Blank cells leave single-line captions alone.
			this.DruP(new string[]{
				"p02",
				"",
				"",
				"",
				"",
				"K/B",
				"",
				"",
				"",
				"",
				"",
				"faktury",
				"",
				"",
				"dowodu",
				"VAT ",
				"płatności",
				"    ",
				"         "});
		}
		/// <summary>
		/// Sets p to 1. A00 passes 92 to Footer, the same number as this method's suffix.
		/// </summary>
		public void A92() {
			this.p = 1;
		}
		/// <summary>
		/// Sets up and fills the report. lp must be zero here because A01 increments it before
		/// printing, so the first printed row gets Lp 1.
		/// </summary>
		public void A00() {
			this.sum = 0;
			this.lp = 0;
			// One call per column id, p00 to p17, 18 in all. Status, Koszty, Opis and Zlecenie get
			// false and every other column gets true.
			this.ColumnHide("p00","Lp",true);
			this.ColumnHide("p01","Status",false);
			this.ColumnHide("p02","Koszty",false);
			this.ColumnHide("p03","K/B",true);
			this.ColumnHide("p04","NR KB",true);
			this.ColumnHide("p05","SD",true);
			this.ColumnHide("p06","ND",true);
			this.ColumnHide("p07","Operacja",true);
			this.ColumnHide("p08","Konto",true);
			this.ColumnHide("p09","Kwota",true);
			this.ColumnHide("p10","Nr faktury",true);
			this.ColumnHide("p11","K/P",true);
			this.ColumnHide("p12","NIP",true);
			this.ColumnHide("p13","Data dowodu",true);
			this.ColumnHide("p14","Data VAT",true);
			this.ColumnHide("p15","Termin płatności",true);
			this.ColumnHide("p16","Opis",false);
			this.ColumnHide("p17","Zlecenie",false);
			this.raport = "BKP01DRU";
			// A90 must run before Header, Footer and the Tabl(0) reads, because those read query
			// slot 0, which A90 opens.
			this.A90();
			this.Header(this.raport,91);
			this.Footer(this.raport,92);
			// TOrder and TKumul both come from slot 0 and go to SqlSorti along with "t", the name
			// under which A01 reads each row.
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(0);
			this.SqlSorti("t",this.TOrder,this.TKumul);
			// Aggregates for ViewerSum: a row count, then four sums. wn adds kwota for opera 1 and
			// subtracts it for opera 3. ma does the same for opera 2 and 4. wnw and maw repeat
			// this on kwotaw. Any row whose sd matches the regex 'BO' anywhere is left out by !~.
			// A NULL sd or opera makes no branch true, so that row adds 0.
			this.sumy = @"COUNT(1),
            		sum(
            			case when opera=1 and sd!~'BO' then kwota
            		    	when opera=3 and sd!~'BO' then -kwota
                    		else 0 end) as wn,
            	 	sum(
            			case when opera=2 and sd!~'BO' then kwota
            			when opera=4 and sd!~'BO' then -kwota
            			else 0 end) as ma,
            		sum(
            			case when opera=1 and sd!~'BO' then kwotaw
            		    	when opera=3 and sd!~'BO' then -kwotaw
                    		else 0 end) as wnw,
            	 	sum(
            			case when opera=2 and sd!~'BO' then kwotaw
            			when opera=4 and sd!~'BO' then -kwotaw
            			else 0 end) as maw
            		";
			var wynikSum = this.ViewerSum(this.sumy);
			// Five defaults, a count of 0 and four decimal zeros, match the five aggregates and go
			// to CoalesceT with the ViewerSum result.
			this.SumyC = this.Tabl(0,0m,0m,0m,0m);
			this.Sumy2 = this.CoalesceT(wynikSum,this.SumyC);
			// Index 0 holds the count, which is not used here, so the amounts start at index 1.
			this.wn = this.Sumy2[1];
			this.ma = this.Sumy2[2];
			this.wnw = this.Sumy2[3];
			this.maw = this.Sumy2[4];
			// The net balance s decides which single balance cell gets a value. For example, wn
			// 1500 and ma 1200 give s 300, so saldo_wn is 300 and saldo_ma is 0. With wn 100 and
			// ma 250, s is -150, so saldo_ma is 150. Equal turnovers leave both at 0.
			this.s = this.wn-this.ma;
			this.sw = this.wnw-this.maw;
			this.saldo_wn = this.s>0?this.s:0;
			this.saldo_ma = this.s<0?-this.s:0;
			// Labels sit at odd positions with blanks between them, so each label lines up over
			// its value in n02.
			this.DruP(new string[]{
				"n01",
				"",
				"Obroty WN",
				"",
				"Obroty MA",
				"",
				"Saldo WN",
				"",
				"Saldo Ma"});
			// Values sit at positions 1, 3, 5 and 7, the n02 cells that Init gives the numeric
			// format. The blank cells get plain width formats.
			this.DruP("n02","",this.wn,"",this.ma,"",this.saldo_wn,"",this.saldo_ma);
		}
		/// <summary>
		/// Prints one data row from t. The row number comes from lp, which counts up from the zero
		/// set in A00, so this method depends on A00 having run first.
		/// </summary>
		public void A01() {
			this.lp = this.lp+1;
			// 18 cells: lp followed by the 17 query columns in A90's select order. This matches
			// the 18 p03 Rtf entries, so kwota lands on the numeric format and the three dates on
			// the AyyMMdd entries.
			this.DruP("p03",this.lp,this.t[0],this.t[1],this.t[2],this.t[3],this.t[4],this.t[5],this.t[6],this.t[7],this.t[8],this.t[9],this.t[10],this.t[11],this.t[12],this.t[13],this.t[14],this.t[15],this.t[16]);
		}
		/// <summary>
		/// Sets x to 1 and does nothing else.
		/// </summary>
		public void A99() {
			this.x = 1;
		}
		/// <summary>
		/// Each Rtf call adds the next cell definition for a row tag, in call order. The order
		/// inside a tag therefore fixes which DruP argument each format applies to.
		/// </summary>
		public override void Init() {
			// Tag p00 gets 18 red, centered cells with the same widths as p01 and p02, except that
			// the eleventh cell is 15X here and 14X there, and the last three differ (24X and 29X
			// here).
			this.Rtf("p00","5X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","5X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","3X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","4X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","4X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","16X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","10X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","15X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","2X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","11X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","24X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","29X",Fonts.Arial8,Alignment.C,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p01 and p02 carry identical definitions, so the two header lines share column
			// widths.
			this.Rtf("p01","5X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","5X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","3X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","4X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","4X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","16X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","10X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","14X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","2X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","11X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","7X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","31X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","5X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","5X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","3X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","4X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","4X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","16X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","10X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","14X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","2X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","11X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","6X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","7X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","31X",Fonts.Arial8,Alignment.C,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			// Data row p03: Lp is right aligned, and the third cell uses "L" where the header rows
			// use a width.
			this.Rtf("p03","5X",Fonts.Arial8,Alignment.R,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","1X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","L",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","5X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","3X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","4X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","4X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","1X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","13X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The tenth p03 cell receives kwota and is the only right-aligned numeric format in
			// the data row. It has separate positive and negative patterns.
			this.Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.R,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","20Z",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","2X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","10X",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// These three cells receive d_dowodu, d_vat and term_p, the same order as in the
			// select list.
			this.Rtf("p03","AyyMMdd",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","AyyMMdd",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","AyyMMdd",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","26Z",Fonts.Arial8,Alignment.H,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","22X",Fonts.Arial8,Alignment.C,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// n00 gets ten red definitions and n01 ten dark blue ones, with 7X at the fifth and
			// tenth places.
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","7X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","7X",Fonts.Arial8,Alignment.C,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","7X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","7X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			// n02 alternates width cells with numeric cells, so the four totals printed by A00 get
			// the amount format.
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.R,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.R,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","7X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.R,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.R,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","7X",Fonts.Arial8,Alignment.C,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			// Page size, margins and scale are fixed here once for the whole report.
			this.Rozmiar(100,0);
			this.MarginesInit(0,4,4,0);
			this.Skala(1,100);
			// Only the p00 and the n rows switch off the leading separator. p01 to p03 keep the
			// default.
			this.SeparatorBeforeFirstColumn("p00",false);
			this.SeparatorBeforeFirstColumn("n00",false);
			this.SeparatorBeforeFirstColumn("n01",false);
			this.SeparatorBeforeFirstColumn("n02",false);
			// p01 and p02 form the two-line header with the same font as the data rows. Top and
			// bottom borders are set on each of them and on p03, and on n01 and n02 below.
			this.FormatRow("p01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p03",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("p01",0,18,0,2,KnownColor.Black);
			this.BottomBorder("p01",0,18,0,2,0,KnownColor.Black);
			this.TopBorder("p02",0,18,0,2,KnownColor.Black);
			this.BottomBorder("p02",0,18,0,2,0,KnownColor.Black);
			this.TopBorder("p03",0,18,0,2,KnownColor.Black);
			this.BottomBorder("p03",0,18,0,2,0,KnownColor.Black);
			this.FormatRow("n01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("n02",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("n01",0,0,0,2,KnownColor.Black);
			this.BottomBorder("n01",0,0,0,2,0,KnownColor.Black);
			this.TopBorder("n02",0,0,0,2,KnownColor.Black);
			this.BottomBorder("n02",0,0,0,2,0,KnownColor.Black);
		}
	}
}
