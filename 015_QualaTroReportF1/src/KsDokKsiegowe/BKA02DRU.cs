/*
 * Prints one analytic dictionary entry and its sub-items as a numbered list. A00 resets the
 * counters, runs A90's query, hooks the header and footer routines and hands the rows over through
 * t. A01 then prints each row. Init sets up the p00–p04 row styles and the page layout that the
 * DruP calls draw with. The entry row and the sub-item rows are numbered by separate counters,
 * lp_an and lp_poz.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
	public class BKA02DRU:ReportBase
	{
	    public void A90(){
		    // Both union branches filter on the same KA02.id, so the result is one entry row,
		    // whose code column is '', plus one row per sub-item. Ordering by the trimmed code
		    // column (btrim) puts the empty-code entry row ahead of its sub-items. The union also
		    // drops repeated rows.
		    s20=@"
                    select * 
                    from
            	        (select lpad(a.analityka,6,' '), 
                                trim(s.kods),
                                s.opis 
                        from sl_anal a
            		    join sl_subanal s on a.id=s.id_sl_anal
                        where a.id=:KA02.id
            	        
                        union

                        select lpad(a.analityka,6,' '), 
                               '' as kods, 
                               a.opis 
                        from sl_anal a 
                        where id=:KA02.id
                        ) x 
                order by btrim
            ";
	        SqlSetCommand(s20);
		SqlOpenQuery(0);
        }

	
	    public void A91() {
            // The value picked in the KA02 toolbar goes straight into the report title.
            cb = GetToolStripValue("KA02","KA02_rok");
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analityki roku "+(cb.ToString());
            raport_selekcja = false;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0",0);
            // Rows p01 and p02 together form a two-line column header. Each passes five cell
            // values, matching the five cell widths Init defines for that row.
            DruP("p01","Lp","Kod     ","","Kod    ","Opis pozycji analitycznej");
            DruP("p02","  ","słownika","","pozycji","                         ");
	    } 
	
	    public void A92(){
		p = 1;

	    }
	public void A00() {
		// Both counters start at 1 before the query runs. lp_poz is not reset when an entry row is
		// printed, so sub-item numbers keep counting across the whole list.
		lp_an = 1;
		lp_poz = 1;
		raport = "BKA02DRU";
		A90();
		Header(raport,91);
		Footer(raport,92);
		// Both tables come from Tabl(0). SqlSorti then passes query 0's rows to the report through
		// t, in the column order of A90's select: t[0] is the padded entry code, t[1] the trimmed
		// sub-item code and t[2] the description.
		TOrder = Tabl(0);
		TKumul = Tabl(0);
		SqlSorti("t",TOrder,TKumul);
	}
	
	
	public void A01() {
		// An empty t[1] marks the entry row from the union's second branch. It gets the bold p03
		// style with the entry number and code in the first two cells. Other rows are sub-items,
		// placed in the fourth and fifth cells with their own running number.
		if (t[1] == "") {
			DruP("p03",lp_an,t[0],"","",t[2]);
			lp_an = (lp_an+1);
		} else {
			DruP("p04","","",lp_poz,t[1],t[2]);
			lp_poz = (lp_poz+1);
		}
	}
	
	
	public override void Init() {
		Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p00","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p00","69X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		// The p01 cell widths add up to 6+7+5+8+69 = 95, which is the value passed to Skala below.
		Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","69X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p02","70X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p03","6X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p03","7X",Fonts.Arial8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p03","5X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p03","8X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p03","68X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p04","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p04","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p04","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p04","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p04","70X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		MarginesInit(1,5,5,2);
		Skala(1,95);
		// p01 and p02 are the two header lines, p03 the entry row and p04 the sub-item rows. Each
		// is bordered above and below by the calls that follow.
		FormatRow("p01",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
		FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
		FormatRow("p03",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
		FormatRow("p04",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
		TopBorder("p01",0,5,0,2,KnownColor.Black);
		BottomBorder("p01",0,5,0,2,0,KnownColor.Black);
		TopBorder("p02",0,5,0,2,KnownColor.Black);
		BottomBorder("p02",0,5,0,2,0,KnownColor.Black);
		TopBorder("p03",0,5,0,2,KnownColor.Black);
		BottomBorder("p03",0,5,0,2,0,KnownColor.Black);
		TopBorder("p04",0,5,0,2,KnownColor.Black);
		BottomBorder("p04",0,5,0,2,0,KnownColor.Black);
	}
	}
}
