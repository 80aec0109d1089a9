/*
 * Prints the closing lines of report groups and resets the totals behind them. A02 prints the
 * balance-sheet Wn/Ma totals with month and year. It then prints the off-balance totals, but only
 * when pb_fl is set, and zeroes both sets. It also checks whether the journal numbers counted so
 * far run without gaps. A03 prints and zeroes the synthetic sums, but only when c_wersja is "1".
 */
using QualaTro.Algor;
//definicje wydruku , wielokrotnie uzyta
namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
        /// <summary>
        /// sum_wn and sum_ma are printed by A03 and zeroed there after printing.
        /// </summary>
        dynamic sum_ma;
        dynamic sum_wn;
        dynamic rap_kb;
        dynamic rap_kb_nr;
        dynamic sdow;
        dynamic rok_kal;
        dynamic mc_kal;
	    
	    // parametry w select-ie podlyczbowane
        dynamic pb_wn;
        dynamic pb_ma;
        dynamic pb_fl;
	    /// <summary>
	    /// A02 compares the span lp_dz_min..lp_dz_max with lp_dz_count to spot gaps or repeats in
	    /// journal numbering.
	    /// </summary>
	    dynamic lp_dz_min;
        dynamic lp_dz_max;
        dynamic lp_dz_count;
		/// <summary>
		/// Zero means no ordering error has been recorded yet.
		/// </summary>
		dynamic lp_dz_blad;
		
    	public void A02()
        {
            DruP("d02",
              "",
              " ",
              "==>>>",
              "",
              "bilansowe",
              "",
              "",
              "",
              wn,
              ma,
              "",
              mc_kal,
              rok_kal,
              "",
			  "");
            LineMove(-1, "p01");
            DruP("p01", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            // Zeroed after printing, so the next group starts its balance-sheet totals from
            // nothing.
            wn = 0.0m;
            ma = 0.0m;

            // The off-balance line is skipped unless pb_fl is set; A02 clears the flag below for
            // the next group.
            if (pb_fl) // pozabilansowe jest
            {
                DruP("d02",
                  "",
                  " ",
                  "==>>>",
                  "",
                  "pozabilansowe",
                  "",
                  "",
                  "",
                  pb_wn,
                  pb_ma,
                  "",
                  "",
                  "",
                  "",
				  "");
                LineMove(-1, "p01");
                DruP("p01", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }

            pb_wn = 0.0m;
            pb_ma = 0.0m;
            pb_fl = false;
            // Example: min 3, max 7, count 4 gives 7-3+1=5≠4, so lp_dz_blad becomes 7 if it was 0;
            // later mismatches keep the first value.
            if (
		      ((lp_dz_max - lp_dz_min + 1) != lp_dz_count)
			  &&
			  (lp_dz_blad == 0)
		    )
		    { // blad w kolejnosci dziennikow
			  lp_dz_blad = lp_dz_max;
		    }
        }
        public void A03()
        {
          // For any other c_wersja nothing is printed, and sum_wn and sum_ma keep their values.
          if (c_wersja == "1")
          {
            // sumy syntetyczne dla wersji ppl
            DruP("d01",
              rap_kb,
              rap_kb_nr,
              sdow,
              "",
              "",
              "",
              "",
              "",
              sum_wn,
              sum_ma,
              "",
              "",
              "",
              "",
			  "");
            LineMove(-1, "p01");
            DruP("p01", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            // wyzerowanie sum syntetycznych

            sum_wn = 0.0m;
            sum_ma = 0.0m;
          }
        }
    }
}
