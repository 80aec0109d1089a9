/*
 * Produces a printed list of localities by GUS code. A query joins each locality row to a label
 * for its rodzaj_g value, a two-row header names seven columns, and each fetched row is printed
 * with a running number. A00 drives the run: it resets the counter and report name, passes the
 * name with 90 to RunAlgor and with 91 to Header (numbers that match the A90 query and A91 header
 * methods), then calls SqlSorti on "t". A01 reads each row from t, so its six fields follow the
 * SELECT column order. Init styles the rows p21, p22, p00 and p01, each with the same seven column
 * widths.
 */
#pragma warning disable 1634, 1691
 
namespace QualaTro.Report.H1.HrSlowniki
{
#line 8 "..\..\zrodla\slowniki\bhs11dru.cs"
 
#line default
#line hidden
 
 
#line 9 "..\..\zrodla\slowniki\bhs11dru.cs"
using QualaTro.Algor;
 
#line default
#line hidden
 
 
#line 12 "..\..\zrodla\slowniki\bhs11dru.cs"
 
#line default
#line hidden
 
 
#line 13 "..\..\zrodla\slowniki\bhs11dru.cs"
using System.Drawing;
 
#line default
#line hidden
 
public class BHS11DRU : ReportBase
{
	#region Metody rejestracji (Zrodla\Slowniki\bhs11dru.cs: 8)
	public void A90()
	{
		#line hidden
        
        #line 8
 // The LEFT JOIN keeps localities whose rodzaj_g has no sl_literalny entry under kods RODZAJGMINY;
 // for them the sixth column, opis, comes back null. The FROM clause names :select rather than a
 // table, aliased xxx, and ORDER BY kodgus fixes the order in which A01 later numbers the rows.
 s1 = "SELECT\r\n            \t\t\t  xxx.kodgus,\r\n            \t\t\t  xxx.miejs,\r\n" +
             "            \t\t\t  xxx.gmina,\r\n            \t\t\t  xxx.powiat,\r\n         " +
             "   \t\t\t  xxx.wojew,\r\n            \t\t\t  lit.opis\r\n                   " +
             "\tFROM :select\r\n            \t\tLEFT JOIN iksys.sl_literalny lit ON lit.k" +
             "ods=\'RODZAJGMINY\' AND lit.wartosc=xxx.rodzaj_g\r\n            \t\tORDER BY xxx" +
             ".kodgus\t";
        
        #line default
        #line hidden
        
        #line 22
 // The command text has to be set before SqlOpenQuery runs it.
 SqlSetCommand(s1); SqlOpenQuery();
		#line hidden
	}

	#endregion
	
	#region Metody raportu (Zrodla\Slowniki\bhs11dru.cs: 23)
	public void A91()
	{
		#line hidden
        
        #line 24
 // Both rm names are reset to empty and the other report flags set to true before any header row
 // is built.
 raport_strona = true; raport_move = true; raport_nazwa = "Wykaz kodów GUS miejscowo" +
            "ści"; raport_selekcja = true; raport_nazwa_rm1 = ""; raport_nazwa_rm2 = "";
        
        #line default
        #line hidden
        
        #line 26
 RunAlgor("NAGLOWEK0");
        
        #line default
        #line hidden
        
        #line 27
 // p21 and p22 form a two-line header: each p22 value sits under the p21 label in the same
 // position, so "Kod" continues as "miejscowości" and "Rodzaj" as "gminy". Both calls must keep
 // seven values to match the seven widths each style gets in Init.
 DruP("p21", "Lp.", "Kod", "Miejscowość", "Gmina", "Powiat", "Województwo", "Rodzaj");
        
        #line default
        #line hidden
        
        #line 28
 DruP("p22", " ", "miejscowości", " ", " ", "", " ", "gminy");
        
        #line default
        #line hidden
	}

	#endregion
	
	#region Metody algorytmiczne (Zrodla\Slowniki\bhs11dru.cs: 29)
	public void A00()
	{
		#line hidden
        
        #line 30
 // p1 starts at 1, so the first printed row shows Lp. 1.
 p1 = 1; raport = "BHS11DRU";
        
        #line default
        #line hidden
        
        #line 31
 RunAlgor(raport, 90);
		#line hidden
        
        #line 32
 Header(raport, 91);
		#line hidden
        
        #line 33
 tp = Tabl(2, 3, 4);
		#line hidden
        
        #line 34
 // TOrder and TKumul are each built from the single value 0 and only passed on to SqlSorti below.
 TOrder = Tabl(0);
		#line hidden
        
        #line 35
 TKumul = Tabl(0);
        
        #line default
        #line hidden
        
        #line 36
 // The name "t" is the same array A01 indexes from t[0] to t[5].
 SqlSorti("t", TOrder, TKumul);
		#line hidden
	}
	
	/// <summary>
	/// Prints one data row in style p01: first the running number p1, then the six query fields in
	/// SELECT order (kodgus, miejs, gmina, powiat, wojew, opis). p1 is incremented after printing,
	/// so rows are numbered 1, 2, 3 in the order they arrive, which is kodgus order.
	/// </summary>
	public void A01()
	{
		#line hidden
        
        #line 38
 DruP("p01", p1, t[0], t[1], t[2], t[3], t[4], t[5]); p1++; 
        
        #line default
        #line hidden
	}

	#endregion
 
	#region Ustawienia (Zrodla\Slowniki\bhs11dru.cs: 40)
 /// <summary>
 /// Each Rtf call appends one column to a named style, in the order 4X, 12X, 15X, 14X, 13X, 20X,
 /// 7X, giving every style seven columns that line up with the seven values DruP passes. Changing a
 /// width means changing it in all four styles, or the header and data columns stop lining up. The
 /// header styles p21 and p22 are navy and left-aligned throughout. p00 is red and p01 black, and
 /// both left-align only the first column.
 /// </summary>
 public override void Init()
 {
 	#line hidden
    
    #line 40
 Rtf("p21", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 41
 Rtf("p21", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 42
 Rtf("p21", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 43
 Rtf("p21", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 44
 Rtf("p21", "13X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 45
 Rtf("p21", "20X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 46
 Rtf("p21", "7X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 47
 Rtf("p22", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 48
 Rtf("p22", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 49
 Rtf("p22", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 50
 Rtf("p22", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 51
 Rtf("p22", "13X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 52
 Rtf("p22", "20X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 53
 Rtf("p22", "7X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
	#line hidden
    
    #line 54
 Rtf("p00", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 55
 Rtf("p00", "12X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 56
 Rtf("p00", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 57
 Rtf("p00", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 58
 Rtf("p00", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 59
 Rtf("p00", "20X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 60
 Rtf("p00", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	#line hidden
    
    #line 62
 // In p01 only the Lp. column is left-aligned; the code, name and region columns are
 // right-aligned.
 Rtf("p01", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 63
 Rtf("p01", "12X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 64
 Rtf("p01", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 65
 Rtf("p01", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 66
 Rtf("p01", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 67
 Rtf("p01", "20X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 68
 Rtf("p01", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	#line hidden
    
    #line 70
 // The row and border settings for p01 use 0 where p21 and p22 use 1: the fourth and fifth
 // FormatRow arguments and the fourth border argument.
 FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
	#line hidden
    
    #line 71
 TopBorder("p01", 0, 7, 0, 0, KnownColor.Black);
	#line hidden
    
    #line 72
 BottomBorder("p01", 0, 7, 0, 0, 0, KnownColor.Black);
	#line hidden
    
    #line 73
 // p21 passes 2 as its second FormatRow argument where p22 and p01 pass 1. Otherwise its format
 // and border calls match p22's.
 FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
	#line hidden
    
    #line 74
 TopBorder("p21", 0, 7, 0, 1, KnownColor.Black);
	#line hidden
    
    #line 75
 BottomBorder("p21", 0, 7, 0, 1, 0, KnownColor.Black);
	#line hidden
    
    #line 76
 FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
	#line hidden
    
    #line 77
 TopBorder("p22", 0, 7, 0, 1, KnownColor.Black);
	#line hidden
    
    #line 78
 BottomBorder("p22", 0, 7, 0, 1, 0, KnownColor.Black);
 }
 
	#endregion
}
 
#pragma warning restore 1634, 1691
}
