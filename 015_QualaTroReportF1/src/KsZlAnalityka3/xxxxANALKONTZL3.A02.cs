/*
 * Prints one block per synthetic account: totals and strings are reset, the p01 print flag is set
 * from t1, and, when druk_syn is on, each row stored under key "R" plus the konto_new prefix is
 * printed. The first row also prints header lines, and a summed R line follows when more than one
 * row exists.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3   {
public partial class xxxxANALKONTZL3 : ReportBase {

    public void A02()   {
		// With no t1 rows the totals keep their previous values.
		if ( TablCount( t1 ) < 1 ) return;

		wn_rok = (decimal)0;
		ma_rok = (decimal)0;
		wn_nar = (decimal)0;
		ma_nar = (decimal)0;
		wn_sal = (decimal)0;
		ma_sal = (decimal)0;
		konto_str = "";
		nazwa_str = "";

		// Only a "490" prefix lets druk_490 decide; any other prefix forces printing.
		drukuj_490 = ( Substring( t1[0], 0, p32 ) == "490" ) ? druk_490 : true;
        FormatDruk( "p01", drukuj_490 );

		// An empty druk_syn defaults to printing.
		if ( IsEmpty( druk_syn ) ) druk_syn = true;
		if ( druk_syn )   {
			il_syn = il_syn + 1;
            keyT = "R" + Substring( konto_new, 0, p32 );
            r = DTVCount( keyT );
			int i = 1;
			// Rows are read from index 1 to r; r of 0 prints nothing.
			while ( i <= r )   {
	           	keyV = DTVReadKeyV( keyT, i );
				t = DTVTabl( keyT, keyV );
	            if ( i == 1 )   {
					konto_str = "";
					nazwa_str = "";
					DruP("p12", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t[5], t[6]);
					wn_nar = wn_nar + t[5];
					ma_nar = ma_nar + t[6];
	                LineMove(-1, "p02");
					if ( dru )
	 					DruP("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
	 				else
	 					DruY("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");

					// Kept set while rows print, then cleared when the method ends.
					konto_str = t[2];
					nazwa_str = t[3];
	            }

				rm_kal = t[4];
				wn_rok = wn_rok + t[7];
				ma_rok = ma_rok + t[8];
				DruP("p13", "", "", rm_kal, "", "", "", "", "", "", "", "", "", "", "", "M", t[7], t[8]);
				DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t[9], t[10]);
				DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t[11], t[12]);
				i = i + 1;
			}

			// With rows whose t[7] are 100 and 50, the R line shows wn_rok 150.
			if ( r > 1 ) DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "R", wn_rok, ma_rok);
		}

		konto_str = "";
       	nazwa_str = "";
    }
}

}
