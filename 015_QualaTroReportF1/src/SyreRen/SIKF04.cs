/*
 * Builds a purchase-invoice summary report with one printed row per register, showing its net, VAT
 * and gross totals, followed by a bold total row. A00 resets the counters, runs steps 90 and 91,
 * then passes the result to SqlSorti under the row name "t". A01 reads each row from t, prints it
 * and adds its money columns into t2. A02 prints t2 as the total row and zeroes it. A99 declares
 * the invoice-date selection field, and Init defines the band layouts that the DruP calls print
 * with.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen;

public class SIKF04 : ReportBase
{
    public void A90()
    {
        // The inner select right-joins registers to invoices, so every register other than '???'
        // appears even without invoices. The outer query groups by rejestr only, so max(nazwa)
        // picks one name per group. The literal "and true" in the join condition is the slot
        // filled below.
        s1 = @"
            	select max(nazwa),rejestr,sum(k_netto) as netto,sum(k_vat) as vat,sum(kwota) as brutto
            	from (
            	select rejestr,nazwa,f.k_netto,f.k_vat,f.kwota
            	from ks_faz f
            	right join ks_rejestry r on r.id=f.id_ks_rejestry and true
            	where rejestr<>'???'
            	) k
            	group by  rejestr
            	order by rejestr
            	";

        // With a selection, "true" becomes WarSelekt, so the filter sits in the right join's ON
        // clause. Invoices that fail it drop out, but their register still appears with null sums.
        // Replace rewrites every "true" in s1; only one exists now, so any added text containing
        // that word would be rewritten too.
        if (WarSelekt != "")
            s1 = Replace(s1, "true", "  " + WarSelekt + "  ");

        SqlSetCommand(s1);
        SqlOpenQuery();
    }

    public void A91()
    {
        @raport_strona = false;
        @raport_move = true;
        @raport_nazwa = "Zestawienie faktur zakup";
        @raport_nazwa_rm1 = "";
        @raport_nazwa_rm2 = "";
        @raport_selekcja = true;

        RunAlgor("NAGLOWEK0");
        @selekcja = false;

        // Five captions, one per p01 column defined in Init; "Rejestr" heads t[0] (the name) and
        // "Symbol" heads t[1] (the register code).
        DruP("p01", "Rejestr", "Symbol", "Netto", "VAT", "Brutto");
    }

    public void A00()
    {
        // lp counts detail rows and decides in A01 whether a row is copied or summed; lp1 counts
        // printed totals.
        @lp = 0;
        @lp1 = 0;
        @selekcja = true;

        RunAlgor(raportShort,90);
        Header(raportShort,91);

        // TOrder and TKumul both come from Tabl(0) and go to SqlSorti with the row name "t", the
        // name A01 reads its values from.
        TOrder = Tabl(0);
        TKumul = Tabl(0);

        SqlSorti("t", TOrder, TKumul);
    }

    public void A01()
    {
        lp += 1;

        DruP("p02",t[0],t[1],t[2],t[3],t[4]);

        // The first row is copied so t2 starts from real values rather than earlier state; later
        // rows add column by column. Example: netto 100.00 then 50.00 gives t2[2] = 150.00. Only
        // indexes 2 to 4 are printed from t2.
        if (lp == 1)
        {
            t2 = TablCopy(t);
        }
        else
        {
            t2 = TablSum(t2, t);
        }
    }

    public void A02()
    {
        lp1 += 1;

        DruP("p03","Razem ","",t2[2],t2[3],t2[4]);
        LineMove(1,"p01");
        // t2 is zeroed but lp is not reset, so any later A01 call sums into zeros because lp is
        // already above 1.
        t2 = SqlZerujT(t2);
    }
    
    public void A99()
    {
        @choiceList = "";
        @dropDownStyle = 0;
        @maskEdit = "";
        @widocznosc = 3;
        @varName = "kon";
        @fieldName = "magazyn";
        @parName = "kkk";
        @maxLength = 100;
        @numLength = 10;
        @dotLength = 0;
        @foreColor = "0;0;0";
        @backColor1 = "230;232;222";
        @backColor2 = "237;235;224";
        @gradientStyle = 0;
        @oper = "";
        @equal = "";
        @lessThen = "";
        @greaterThen = "";

        // The field is tied to f.d_dowodu, which uses the invoice alias f from A90's query. Its
        // operator is "=" and its value is today's date formatted yyyy-MM-dd.
        dat = Now();
        dd = Format(dat,"yyyy-MM-dd");
            
        WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_dowodu","f.d_dowodu","d_dowodu",widocznosc,"Data faktury",foreColor,"255;119;81",backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
    }
    
    public override void Init()
    {
        // Bands x00 to x04 each get three columns of 37X, 5X and 43X. Bands p00 to p03 get five
        // columns of 28X, 7X and three 13X, matching the five values printed per row.
        Rtf("x00","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","37X",Fonts.CourierNew10,Alignment.NumRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","37X",Fonts.CourierNew10,Alignment.NumRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","43X",Fonts.CourierNew10,Alignment.NumRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","37X",Fonts.CourierNew10,Alignment.NumRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","5X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","43X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("p00","28X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","7X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","28X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","7X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","13X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","28X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        // The money format has positive, negative and zero sections; the zero section is a single
        // space, so zero amounts print blank. p03 repeats these widths so the totals line up under
        // the details.
        Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","28X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","7X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9Bold,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9Bold,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9Bold,Alignment.NumRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Orientacja(false);
        Skala(100,100);
        
        SeparatorBeforeFirstColumn("x04",false);

        //Band x01
        FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
        BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

        //Band x02
        FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
    
        //Band x03
        FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

        //Band x04
        FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

        //Band p01
        FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
        TopBorder("p01",0,5,2,3,KnownColor.Black);
        BottomBorder("p01",0,5,2,3,0,KnownColor.Black);

        //Band p02
        FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
        TopBorder("p02",0,5,0,3,KnownColor.Black);
        BottomBorder("p02",0,5,0,3,0,KnownColor.Black);

        //Band p03
        FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
        TopBorder("p03",0,5,0,3,KnownColor.Black);
        BottomBorder("p03",0,5,0,3,0,KnownColor.Black);
    }
}
