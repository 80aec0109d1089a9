/*
 * Prints a numbered table of register posting rules from a SQL query, with a title block, a
 * two-line column heading, one row per table line, a legend and a closing line. A00 drives the
 * run. It sets the text fields, opens the query through A90, prints the heading through A91,
 * registers the header and footer, and sorts the result. A01 prints one row and advances the
 * running number p1, A02 prints the legend, and A92 prints the closing text. Init sets up every
 * row style the DruP calls name, so each style's column count must agree with the values passed to
 * it.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Resources;
namespace QualaTro.Report.F1.ZaMelvetec
{
	/// <summary>
	/// Calls SqlSetCommand, DruP, Rtf, FormatRow and the other helpers unqualified, so they come
	/// from ReportBase.
	/// </summary>
	public class BSA07DRU : ReportBase
	{
		/// <summary>
		/// Builds the main query text in s1 and opens it before A00 prints any heading or calls
		/// SqlSorti.
		/// </summary>
		public void A90()
		{
			// Rows come from the ":select" token under the alias xxx, not from a named table, so
			// whatever that token becomes must expose the nine xxx columns used here plus
			// id_sl_sd. The left join keeps rows with no match in sl_sd, and coalesce turns their
			// missing sd into empty text. Ten columns are selected, as many as A01 prints from
			// t[0] to t[9].
			this.s1=@"
            select
            	xxx.modul,
            	xxx.tdekr,
            	xxx.ldekr,
            	xxx.lporz,
            	xxx.opera,
            	xxx.konto,
            	xxx.sklad,
            	xxx.opis,
            	coalesce(sd.sd,'') as sd,
            	xxx.netto_brutto
            		from :select
            		left join sl_sd sd on sd.id=xxx.id_sl_sd
            ";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}

		/// <summary>
		/// Prints the title block and the two-line column heading. A00 calls it with selekcja set
		/// to true and resets that flag right after.
		/// </summary>
		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Dekretacja rejestrów";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0");
			// On the first call pocz_rap holds "Poczatek raportu", set in A00. A00 clears it once
			// A91 returns, so any later call prints an empty p07 line.
			DruP("p07",pocz_rap);
			LineMove(1,2);
			// The heading spans two lines, p01 and p02, with eleven values each: a leading Lp. for
			// the running number and ten more, one per selected column. Long labels are split
			// across both lines, as "Nazwa" over "rejestu" and "Ope-" over "racje", so an edit to
			// one line needs the matching edit to the other.
			DruP("p01","Lp.","Moduł","Nazwa  ","Wariant","Lp","Ope-","Konto","Składniki","Opis","Sd","N/B");
			DruP("p02"," "," ","rejestu"," "," ","racje"," "," "," "," "," ");
		}

		/// <summary>
		/// Prints kon_rap in the p08 style. It is empty until A00 sets it to "Koniec raportu" as
		/// its last step, so a call before then prints an empty line.
		/// </summary>
		public void A92()
		{
			DruP("p08",kon_rap);
		}

		/// <summary>
		/// Sets up and starts the report. The order matters: A91 prints pocz_rap, so pocz_rap must
		/// be set before A91 runs and cleared only after it.
		/// </summary>
		public void A00()
		{
			// p1 starts at 1, so the first row A01 prints is numbered 1.
			p1=1;
			pocz_rap="Poczatek raportu";
			kon_rap="";
			// The same raport value is passed to Header and Footer below.
			raport="BSA07DRU";
			A90();//PERFORM A90 - DEFINICJA SQL GLOWNY
			selekcja=true;
			A91();//PERFORM A91 - NAGLOWEK
			selekcja=false;
			Header(raport,91);
			Footer(raport,92);
			pocz_rap="";
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);
			// Set last, so the closing text exists only after setup has finished.
			kon_rap="Koniec raportu";
		}

		/// <summary>
		/// Prints one table row in the p03 style: p1 in the Lp. column, then t[0] to t[9], giving
		/// eleven values for p03's eleven entries. The counter goes up after printing, so three
		/// calls number their rows 1, 2 and 3.
		/// </summary>
		public void A01()
		{
			LineMin(2,"p03");
			LineMinAdd(3,"l01");
			DruP("p03",p1,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9]);
			p1=p1+1;
		}

		/// <summary>
		/// Prints a legend in the l01 style: a LEGENDA: title and two lines explaining the codes
		/// used in the Moduł and N/B columns. Like A01, it calls LineMin and LineMinAdd with p03
		/// and l01 before printing, and it calls LineMove before the first legend line.
		/// </summary>
		public void A02()
		{
			LineMin(1,"p03");
			LineMinAdd(3,"l01");
			LineMove(1,10);
			DruP("l01","LEGENDA:");
			DruP("l01","Moduł:","S-sprzedaż, M-magazyn, T-środki trwałe ");
			DruP("l01","N/B:"," Ceny netto/brutto B-brutto, N-netto");
		}

		/// <summary>
		/// Defines every row style named above. Each Rtf call adds one entry under a style name,
		/// with a width code such as "37X", a font, an alignment, a true/false flag and three
		/// colors. FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn then adjust
		/// whole styles by name.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 styles have three entries each, in Courier New 10 and dark slate
			// gray. x00 to x03 differ only in alignment, and x04 also passes false as its flag.
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","18X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","22X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p01, p02 and p03 have eleven entries each with the same width codes in the same
			// order, matching the eleven values DruP passes for them. Adding or removing a column
			// therefore means changing all three styles together with the DruP calls in A91 and
			// A01.
			Rtf("p01","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","18X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","22X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","18X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","22X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 centres its seventh to ninth entries, the ones under Konto, Składniki and Opis,
			// while p01 and p02 keep those left aligned.
			Rtf("p03","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","18X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","6X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","18X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p07 and p08 share the same five Arial 9 cadet blue entries, though A91 and A92 each
			// pass them a single text value.
			Rtf("p07","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","18X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","3X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p07","3X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","18X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","3X",Fonts.Arial9,Alignment.None,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","3X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			// l01 has two entries, filled by a label and its explanation in the last two legend
			// lines. The "LEGENDA:" call passes only one value.
			Rtf("l00","16X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("l00","31X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("l01","16X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("l01","31X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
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
			SeparatorBeforeFirstColumn("l01",false);
			// p01 to p04 get the same TopBorder and BottomBorder settings. p01 differs from the
			// other three only in the first number passed to FormatRow.
			FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,11,0,3,KnownColor.Black);
			BottomBorder("p01",0,11,0,3,0,KnownColor.Black);
			FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02",0,11,0,3,KnownColor.Black);
			BottomBorder("p02",0,11,0,3,0,KnownColor.Black);
			FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p03",0,11,0,3,KnownColor.Black);
			BottomBorder("p03",0,11,0,3,0,KnownColor.Black);
			FormatRow("p04",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p04",0,11,0,3,KnownColor.Black);
			BottomBorder("p04",0,11,0,3,0,KnownColor.Black);
			FormatRow("l01",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
		}
	}
}
