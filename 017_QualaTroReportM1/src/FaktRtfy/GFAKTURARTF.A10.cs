/*
 * A10 runs A80, A96 and SqlSorti once, or twice when DF["rodzaj"] is "K", keeping poza_vat true
 * until A40 finishes.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF : ReportBase
    {
        public void A10()
        {
            LineMove(1, "p12");
            poza_vat = true;
            znak = 1;
            _lporz = 0;
            if (DF["rodzaj"] != "K")
            {
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);
            }
            else
            {
                // First pass uses znak -1 with var_selekt false; the second, after a line move,
                // restores znak 1 with var_selekt true.
                znak = -1;
                nap_selekt = "Było";
                var_selekt = false;
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);

                LineMove(1, 3);
                znak = 1;
                nap_selekt = "Winno być";
                var_selekt = true;
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);

            }
            A40();
            poza_vat = false;
        }
    }
}
