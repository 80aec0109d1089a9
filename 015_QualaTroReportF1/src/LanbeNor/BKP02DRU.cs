/*
 * Produces a paged listing of booking rows for a period range chosen in the KP02 toolbar, plus a
 * totals block. A00 is the entry point. It resets the row counter, sets column flags, opens the
 * detail query built by A90, and registers handlers numbered 91 and 92, the same numbers as A91
 * (headings) and A92 (footer). It then binds result rows to the field t and computes totals. A01
 * prints one numbered line per row from t and the counter lp. Init defines a 19-column layout for
 * rows p00–p03, which must stay in step with the 18 selected columns plus the number column.
 */
namespace QualaTro.Report.F1.LanbeNor
{
	using System;
	using System.Dynamic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using Microsoft.CSharp.RuntimeBinder;
	using System.Drawing;
	using QualaTro.Algor;

	/// <summary>
	/// Report class whose A-numbered methods share the fields t, lp, TZakres and the totals through
	/// the ReportBase instance.
	/// </summary>
	public class BKP02DRU : ReportBase
	{
		/// <summary>
		/// Sets and opens the detail query as query slot 0, which A00 relies on before sorting and
		/// summing.
		/// </summary>
		public void A90()
		{
			// Selects exactly 18 values, which A01 reads as t[0] to t[17], so adding or reordering
			// a column here shifts every printed column. The FROM source is the :select token and
			// every column is read through alias xxx, so that source must be aliased xxx and
			// provide id_kontr_perso, id_sl_zlece, pozyc and lporz. rrrrmm appends the month,
			// left-padded to two digits, to the year, so month 7 becomes "07", and the text sorts
			// in period order. The NIP comes from the contractor and falls back to the person. A
			// row with no order gives just "-" in the last column.
			this.s20 = @"
            	 SELECT xxx.rok_kal||lpad(xxx.mc_kal::text,2,'0') as rrrrmm,xxx.status, xxx.koszty, xxx.kb, xxx.nr_rap,
                 	  xxx.sd, xxx.ndowo, xxx.opera, xxx.konto, xxx.kwota,xxx.nr_dowodu,
            	       xxx.zlepr,coalesce(k.nip,p.nip),
            	       xxx.d_dowodu, xxx.d_vat, xxx.term_p, xxx.opis,
                        coalesce(zle.nr_zlece,'')||'-'||coalesce(zle.opis,'')
            	FROM :select
            	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
            	left join kontr k on k.id=k_p.id_kontr
            	left join ka_perso p on p.id=k_p.id_perso
            	left join sl_zlece zle on zle.id=xxx.id_sl_zlece
                 ORDER BY rrrrmm,xxx.kb,xxx.sd,xxx.ndowo,xxx.pozyc,xxx.lporz
            	 ";
			// The command must be set before it is opened. Slot 0 is distinct from slot 2 used in
			// A91, so the two queries do not share a slot.
			this.SqlSetCommand(this.s20);
			this.SqlOpenQuery(0);
		}

		/// <summary>
		/// Builds the page heading: it converts the two toolbar period values into start and end
		/// year and month, sets the report title and flags, and prints the two heading rows.
		/// </summary>
		public void A91()
		{
			this.ZakresOd = this.GetToolStripValue("KP02", "KP02_prrmm1");
			this.ZakresDo = this.GetToolStripValue("KP02", "KP02_prrmm2");
			// Each period value is parsed as text in parentheses with commas: the 4 characters
			// after the first one, plus the second and third comma-separated parts with ")"
			// removed. For "(1234,5,6)" this yields 1234, 5 and 6, passed to rm_rmkal_r/rm_rmkal_m
			// as (1234, 6, 'F1', 5). The result row holds four columns: start year function,
			// padded start month, end year function, padded end month.
			this.s2 = @"
            		select  modulf1.rm_rmkal_r((substring(:_okresod from 2 for 4))::smallint,
            		  		  		    replace((split_part(:_okresod,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresod,',',2)::int2),
            			  lpad(modulf1.rm_rmkal_m((substring(:_okresod from 2 for 4))::smallint,
                               replace((split_part(:_okresod,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresod,',',2)::int2)::text,2,'0'),
                             modulf1.rm_rmkal_r((substring(:_okresdo from 2 for 4))::smallint,
                               replace((split_part(:_okresdo,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresdo,',',2)::int2),
                            lpad(modulf1.rm_rmkal_m((substring(:_okresdo from 2 for 4))::smallint,
            				replace((split_part(:_okresdo,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresdo,',',2)::int2)::text,2,'0')
            	 ";
			this.SqlSetCommand(this.s2);
			// Parameter names must match the :_okresod and :_okresdo tokens in the command text
			// set just above.
			this.SqlAddParameter("_okresod", this.ZakresOd);
			this.SqlAddParameter("_okresdo", this.ZakresDo);
			this.SqlOpenQuery(2);
			// TZakres is read positionally: indexes 0 and 1 hold the start period, and 2 and 3
			// hold the end period.
			this.TZakres = (Object[])this.ReadSelect(2);
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Przeglądanie obrotów";
			this.raport_selekcja = true;
			// MiesiacRok takes the month-function column first (index 1 or 3) and the
			// year-function column second (index 0 or 2). ToInt turns the zero-padded text back
			// into a number, so the padding does not affect this call.
			this.raport_nazwa_rm1 = this.MiesiacRok(this.ToInt(this.TZakres[1]), this.ToInt(this.TZakres[0]));
			this.raport_nazwa_rm2 = this.MiesiacRok(this.ToInt(this.TZakres[3]), this.ToInt(this.TZakres[2]));
			// Runs the NAGLOWEK0 algorithm before the column headings are printed, so its output
			// comes first on the page.
			this.RunAlgor("NAGLOWEK0", 0);
			// The 19 labels line up with the 19 Rtf column definitions for p01 in Init. p02 adds a
			// second heading line under the same columns, for example "Numer" over "faktury".
			this.DruP("p01","Lp.","RRRRMM","S","K","K/B","Nr ","SD","ND","O","Konto","Kwota","Numer     ","K/P","NIP ","Data  ","Data","Termin   ","Opis","Zlecenie");
			this.DruP("p02","","      ","","","","K/B","","","","","","faktury","","","dowodu","VAT ","płatności","    ","         ");
		}

		/// <summary>
		/// Only sets the field p to 1. A00 registers number 92 as the footer, which matches this
		/// method's name.
		/// </summary>
		public void A92()
		{
			this.p = 1;
		}

		/// <summary>
		/// Prepares the whole report: it resets state, sets column flags, opens the data, registers
		/// header and footer, binds rows and prints the totals block.
		/// </summary>
		public void A00()
		{
			// lp is reset here because A01 increments it before printing, so the first row prints
			// as number 1.
			this.sum = 0;
			this.lp = 0;
			// Flags columns p00–p18 in the same order as the printed row: p00 is the line number
			// and p01–p18 match t[0]–t[17]. Status, Koszty, Data VAT, Termin płatności, Opis and
			// Zlecenie get false, and the rest get true.
			this.ColumnHide("p00","Lp",true);
			this.ColumnHide("p01","RRRRMM",true);
			this.ColumnHide("p02","Status",false);
			this.ColumnHide("p03","Koszty",false);
			this.ColumnHide("p04","K/B",true);
			this.ColumnHide("p05","NR KB",true);
			this.ColumnHide("p06","SD",true);
			this.ColumnHide("p07","ND",true);
			this.ColumnHide("p08","Operacja",true);
			this.ColumnHide("p09","Konto",true);
			this.ColumnHide("p10","Kwota",true);
			this.ColumnHide("p11","Nr faktury",true);
			this.ColumnHide("p12","K/P",true);
			this.ColumnHide("p13","NIP",true);
			this.ColumnHide("p14","Data dowodu",true);
			this.ColumnHide("p15","Data VAT",false);
			this.ColumnHide("p16","Termin płatności",false);
			this.ColumnHide("p17","Opis",false);
			this.ColumnHide("p18","Zlecenie",false);
			this.raport = "BKP02DRU";
			// The detail query must be open before the header, footer and sorting below are set up
			// on it.
			A90();
			this.Header(this.raport, 91);
			this.Footer(this.raport, 92);
			// Both the ordering and accumulation tables are built with the single value 0.
			// SqlSorti receives them together with "t", the name of the field that A01 reads.
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(0);
			this.SqlSorti("t", this.TOrder, this.TKumul);
			// Aggregate over the rows: the count, then four sums. Operation 1 adds and 3 subtracts
			// for wn, while 2 adds and 4 subtracts for ma. wnw and maw apply the same rule to
			// kwotaw. Rows whose sd matches the regular expression 'BO' add nothing, and any other
			// operation code adds 0.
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
			dynamic TSumy2 = this.ViewerSum(this.sumy);
			// Fallback with the same five-slot shape as the sums row (a count, then four
			// decimals), passed to CoalesceT together with the ViewerSum result.
			this.SumyC = this.Tabl(0,0m,0m,0m,0m);
			this.Sumy2 = this.CoalesceT(TSumy2, this.SumyC);
			// Index 0 is the count and is not used. Indexes 1 to 4 follow the order of the
			// aggregate list: wn, ma, wnw, maw.
			this.wn = this.Sumy2[1];
			this.ma = this.Sumy2[2];
			this.wnw = this.Sumy2[3];
			this.maw = this.Sumy2[4];
			// The balance goes to exactly one side. With wn 1500 and ma 2000, s is -500, so
			// saldo_wn is 0 and saldo_ma is 500. When wn equals ma, both are 0.
			this.s = (this.wn-this.ma);
			this.sw = (this.wnw-this.maw);
			this.saldo_wn = (this.s>0 ? this.s : 0);
			this.saldo_ma = (this.s<0 ? (-this.s) : 0);
			// Labels and values share positions 1, 3, 5 and 7. The empty strings fill spacer
			// columns, and the numeric format for n02 in Init sits at those same four positions.
			this.DruP("n01","","Obroty WN","","Obroty MA","","Saldo WN","","Saldo Ma");
			this.DruP("n02","",this.wn,"",this.ma,"",this.saldo_wn,"",this.saldo_ma);
		}

		/// <summary>
		/// Prints one detail line: the running number, then the 18 values of the current row in t
		/// in query order.
		/// </summary>
		public void A01()
		{
			this.lp = (this.lp+1);
			this.DruP("p03",this.lp,this.t[0],this.t[1],this.t[2],this.t[3],this.t[4],this.t[5],this.t[6],this.t[7],this.t[8],this.t[9],this.t[10],this.t[11],this.t[12],this.t[13],this.t[14],this.t[15],this.t[16],this.t[17]);
		}

		/// <summary>
		/// Defines the layout of every printed row. Each Rtf call adds the next column of the named
		/// row in order, so the count and position of calls per row must match the values passed to
		/// DruP for that row.
		/// </summary>
		public override void Init()
		{
			// p00 has 19 columns in red, centred. The widths match p01 and p02 except at positions
			// 11 and 14–18.
			this.Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","18X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","24X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00","23X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// The two heading rows p01 and p02 repeat the same 19 definitions in dark blue, so a
			// width change here must be made in both.
			this.Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p01","29X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("p02","29X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			// p03 is the detail line printed by A01. The first definition is for lp, and each
			// later one matches t[0]–t[17] in order.
			this.Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","7X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","1X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","L",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","5X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","1X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","16X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Position 10 holds the amount (t[9]). The format string has positive, negative and an
			// empty zero section, so a zero amount prints blank. Spaces inside the pattern are
			// printed as written.
			this.Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","20Z",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Positions 14 to 16 use this pattern for the three date columns, d_dowodu, d_vat and
			// term_p.
			this.Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","26Z",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","31X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// n00, n01 and n02 are the totals rows, each defined with 10 columns. n00 and n01 hold
			// text in red and dark blue.
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n00","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n01","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			// In n02 the numeric format is placed at positions 1, 3, 5 and 7, where A00 passes wn,
			// ma, saldo_wn and saldo_ma. Moving a value in that DruP call means moving its format
			// here too.
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rtf("n02","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
			this.Rozmiar(100,0);
			this.MarginesInit(0,4,4,2);
			this.Skala(1,100);
			// The first-column separator is turned off for p00 and the n rows. p01–p03 keep
			// whatever default applies.
			this.SeparatorBeforeFirstColumn("p00",false);
			this.SeparatorBeforeFirstColumn("n00",false);
			this.SeparatorBeforeFirstColumn("n01",false);
			this.SeparatorBeforeFirstColumn("n02",false);
			// Row formatting for the heading and detail rows: p01 and p03 share most settings, and
			// p02 differs in its second argument. All three use Courier New 12 in black.
			this.FormatRow("p01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p03",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			// Every p row gets the same top and bottom border calls. The totals rows n01 and n02
			// get their own borders below, with 0 in the positions where p rows pass 19 and 18.
			this.TopBorder("p01",0,19,0,2,KnownColor.Black);
			this.BottomBorder("p01",0,18,0,2,0,KnownColor.Black);
			this.TopBorder("p02",0,19,0,2,KnownColor.Black);
			this.BottomBorder("p02",0,18,0,2,0,KnownColor.Black);
			this.TopBorder("p03",0,19,0,2,KnownColor.Black);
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
