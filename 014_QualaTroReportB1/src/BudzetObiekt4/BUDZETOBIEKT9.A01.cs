/*
 * Copies table t into t0, then into tp, tw or tm when its third element is "P", "W" or "M".
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt4
{
    public partial class BUDZETOBIEKT9 : ReportBase
    {
        public void A01()
        {

            t0 = TablCopy(t); // Wczytanie danych jednej tablicy do innej z zachowaniem różnic w budowie

            // Any other value in t[2] leaves tp, tw and tm unchanged.
            if (t[2] == "P")
            {
                tp = TablCopy(t);
            }

            if (t[2] == "W")
            {
                tw = TablCopy(t);
            }

            if (t[2] == "M")
            {
                tm = TablCopy(t);
            }
        }
    }
}
