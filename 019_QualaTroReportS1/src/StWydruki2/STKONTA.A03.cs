/*
 * Prints one p05 line per entry stored under keyT, summing columns 3 and 4 into kwota and kwotar,
 * then prints a Razem totals line and clears the entries and totals.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
public partial class STKONTA : ReportBase
{

//======================================
public void A03()
{
        DTVSort (keyT);
        r = DTVCount (keyT);
        for (int A03x = 1; A03x <= r; A03x++) {
            keyV = DTVReadKeyV (keyT, A03x);
            tab = DTVTabl (keyT, keyV);
            DruP ("p05", "", "", "", tab [1], tab [3], tab [4], "");
            kwota = kwota +  tab [3];
            kwotar =  kwotar + tab [4];
            }  // end for
        LineMove (1, "p05");
        // tab[2] here is left over from the last entry read in the loop.
        DruP ("p05", "", "", tab [2], "Razem", kwota, kwotar, "");
        LineMove (1, "p05");
        DTVRemove ( keyT);
        kwota = 0;
        kwotar = 0;
}

}

}
