/*
 * Copies the current row t into slots chosen by the letter in t[2] and the three show flags. t0
 * always receives a copy. With all three flags set, P, W and M rows go to tp, tw and tm. With two
 * flags set, the two selected kinds share only tp and tw.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt3
{
    public partial class BUDZETOBIEKT8 : ReportBase
    {

        public void A01()
        {
            t0 = TablCopy(t);

            if ((showPlan && showWyko && showMeld))
            {
                if ((t[2] == "P"))
                {
                    tp = TablCopy(t);
                }
                if ((t[2] == "W"))
                {
                    tw = TablCopy(t);
                }
                if ((t[2] == "M"))
                {
                    tm = TablCopy(t);
                }
            }
            else
            {
                // This branch runs only when not all three flags are set, so at most one pair
                // block below can match. With one flag or none set, only t0 is filled.
                if ((showPlan && showWyko))
                {
                    if ((t[2] == "P"))
                    {
                        tp = TablCopy(t);
                    }
                    if ((t[2] == "W"))
                    {
                        tw = TablCopy(t);
                    }
                }
                if ((showPlan && showMeld))
                {
                    if ((t[2] == "P"))
                    {
                        tp = TablCopy(t);
                    }
                    if ((t[2] == "M"))
                    {
                        // With P and M shown, M rows take the tw slot because tm is not used here.
                        tw = TablCopy(t);
                    }
                }
                if ((showWyko && showMeld))
                {
                    if ((t[2] == "M"))
                    {
                        // Here M rows land in tp and W rows in tw.
                        tp = TablCopy(t);
                    }
                    if ((t[2] == "W"))
                    {
                        tw = TablCopy(t);
                    }
                }
            }
        }
    }
}
