/*
 * Handles one row in t1: for two account prefixes under one fixed firm, period and option it
 * clears column 13, then prints the row and adds its w and m columns to running totals.
 */
namespace QualaTro.Report.F1.KsZlZois {
		using QualaTro.Algor;

		
public partial class ZSZSUMZL : ReportBase {
		
public void A11 () {
				
// ******
konto_new = t1[0];
// Column 13's value is subtracted from column 14, then column 13 is zeroed.
if ( (idfirm == "WPK") && (roka == 2019) && (mca == 104) && (konto_new.Substring ( 0, 3 ) == "228") && (opcja == 9) ) {t1[14] = t1[14] - t1[13]; t1[13] = 0.0M
;}
if ( (idfirm == "WPK") && (roka == 2019) && (mca == 104) && (konto_new.Substring ( 0, 3 ) == "226") && (opcja == 9) ) {t1[14] = t1[14] - t1[13]; t1[13] = 0.0M
;}

// ******
px = "p01";
// A repeated account blanks columns 0 and 1 so they print only once.
if ( konto_old == konto_new ) {
t1[0] = ""; t1[1] = "";
if ( il_linii > 0 ) {
LineMove (  - 1, "p01" ); 
}
il_linii = 0;
}
else {LineMove (  - 1, "p03" ); 
DruP ( "p03", "", "", "", "", "" );
}
{DruY ( this, px, t1[0], t1[1], t1[2], t1[w], t1[m] );
}{DTVAdd ( this, "SUMRM", t1[2], t1[17], t1[w], t1[m] );
}
wn_b = wn_b + t1[w];
ma_b = ma_b + t1[m];
// Saved for comparison with the next row.
konto_old = konto_new;
wn_s = wn_s + t1[w];
ma_s = ma_s + t1[m];
}
	}
}
