/*
 * Zeroes the x and y fields, then picks one routine by the text of rodz_naklejki and by whether st
 * is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class KS01DRUB : ReportBase
    {
        public void A01()
        {            
            y = 0;
            x = 0;
                        
            // Values other than "1" to "4" call nothing. The four tests are separate ifs rather
            // than an else chain.
            if (ToString(rodz_naklejki) == "1")
            {                
                // A non-empty st picks the A2n routine and an empty st picks A1n; for example, "2"
                // with an empty st calls A12.
                if (!IsEmpty(st))
                {
                    A21();
                }
                else
                {
                    A11();
                }
            }

            if (ToString(rodz_naklejki) == "2")
            {                
                if (!IsEmpty(st))
                {
                    A22();
                }
                else
                {
                    A12();
                }
            }

            if (ToString(rodz_naklejki) == "3")
            {                
                if (!IsEmpty(st))
                {
                    A23();
                }
                else
                {
                    A13();
                }
            }

            if (ToString(rodz_naklejki) == "4")
            {                                
                // For code "4", st is not checked, so A43 always runs.
                A43();               
            }
        }
    }
}
