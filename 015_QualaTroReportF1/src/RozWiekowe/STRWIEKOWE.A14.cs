/*
 * Passes a final row labelled Razem, built from the tw4 values, to DruP in one of two layouts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
   public partial class STRWIEKOWE : ReportBase
   {
      public void A14()
      {            
        // If zbiorczy is set, row z09 sums tw4[7] to tw4[12] into one cell; otherwise row p09
        // gives tw4[5] to tw4[12] their own cells.
        if(zbiorczy)
             DruP("z09", "Razem", "", "", "", "", "", "", ""
                , tw4[18], tw4[5]
                , tw4[7] + tw4[8] + tw4[9] + tw4[10] + tw4[11] + tw4[12]
                , "", "");
        else
             DruP("p09", "Razem", "", "", "", "", ""
                , tw4[5]
                , tw4[6]
                , tw4[7]
                , tw4[8]
                , tw4[9]
                , tw4[10]
                , tw4[11]
                , tw4[12]
                );
      }

   }
}
