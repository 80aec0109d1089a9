/*
 * Draws "STR" linie times, adding 5 to p before each draw so p keeps the advanced value.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADPOW : ReportBase
    {

        public  void A19()
        {
   
            // With linie 3 and p 100, draws at 105, 110 and 115; linie below 1 draws nothing.
            for (int i = 1; i <= linie; i++)
            {
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0,  p, 0);
            }


        }


    }




}
