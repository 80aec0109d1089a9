/*
 * Adds elements 8 through 12 of t into the matching slots of TMag and TFir, accumulating across
 * calls.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGZALEG : ReportBase
    {
        public void A77()
        {
            TMag[8] = TMag[8] + t[8];
            TMag[9] = TMag[9] + t[9];
            TMag[10] = TMag[10] + t[10];
            TMag[11] = TMag[11] + t[11];
            TMag[12] = TMag[12] + t[12];
            // TFir gets the same five values, so both arrays grow identically on each call.
            TFir[8] = TFir[8] + t[8];
            TFir[9] = TFir[9] + t[9];
            TFir[10] = TFir[10] + t[10];
            TFir[11] = TFir[11] + t[11];
            TFir[12] = TFir[12] + t[12];
        }
    }
}
