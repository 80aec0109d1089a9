/*
 * Prints the report footer: quantity and value total rows, then signature captions followed by
 * dotted signature lines.
 */
using QualaTro.Algor;
namespace QualaTro.Report.W1.WpInw
{
    public partial class WPROZNICE : ReportBase
    {
        public void A02()
        {
            // Quantities use the even slots 6 to 12, and values use the odd slots 7 to 13 beside
            // them.
            DruP("p07", "", "", "RAZEM ILOŚĆ", "", "", 0, t2[6], t2[8], t2[10], t2[12]);        //ILOŚĆ
            DruP("p08", "", "", "RAZEM WARTOŚĆ", "", "", 0, t2[7], t2[9], t2[11], t2[13]);        //WARAZEM  
            p1 = 0;
            LineMin(7, "s01");
            LineMove(2, "s01");
           
            DruP("s01", "", "Podpis osoby rozliczającej", "", "", "", "Podpis osoby materialnie odpowiedzialnej", ""  );

       DruP("s01", "", ". . . . . . . . . . . . . . . . . . . .", "", "", "", " . . . . . . . . . . . . . . . . . . . . ."     );

        }
    }
}
